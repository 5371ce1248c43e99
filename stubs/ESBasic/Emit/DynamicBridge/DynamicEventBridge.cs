// Stand-in for the ESBasic library: forwards a source's events to same-named handler methods of a listener.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ESBasic.Emit.DynamicBridge
{
    public interface IEventBridge
    {
        /// <summary>Subscribes the listener's handlers to the source's events.</summary>
        void Initialize();
    }

    public static class DynamicEventBridgeFactory
    {
        /// <summary>
        /// A bridge that, once initialized, subscribes to every event E of TSource the method of
        /// the listener named handlerPrefix + E (or, failing that, "On" + E) whose parameters match
        /// the event's delegate. Events with no such method are left alone.
        /// </summary>
        public static IEventBridge CreateEventBridge<TSource, TListener>(TSource source, TListener listener, string handlerPrefix)
        {
            return new EventBridge(typeof(TSource), source, listener, handlerPrefix);
        }

        private class EventBridge : IEventBridge
        {
            private readonly Type sourceType;
            private readonly object source;
            private readonly object listener;
            private readonly string prefix;

            public EventBridge(Type sourceType, object source, object listener, string prefix)
            {
                this.sourceType = sourceType;
                this.source = source;
                this.listener = listener;
                this.prefix = prefix;
            }

            public void Initialize()
            {
                List<Type> types = new List<Type> { this.sourceType };
                if (this.sourceType.IsInterface) types.AddRange(this.sourceType.GetInterfaces());
                foreach (Type type in types)
                {
                    foreach (EventInfo e in type.GetEvents(BindingFlags.Instance | BindingFlags.Public))
                    {
                        Delegate handler = this.CreateHandler(e.EventHandlerType, this.prefix + e.Name) ?? this.CreateHandler(e.EventHandlerType, "On" + e.Name);
                        if (handler != null) e.AddEventHandler(this.source, handler);
                    }
                }
            }

            private Delegate CreateHandler(Type delegateType, string methodName)
            {
                ParameterInfo[] wanted = delegateType.GetMethod("Invoke").GetParameters();
                Type[] types = new Type[wanted.Length];
                for (int i = 0; i < wanted.Length; i++) types[i] = wanted[i].ParameterType;
                MethodInfo method = this.listener.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
                return method == null ? null : Delegate.CreateDelegate(delegateType, this.listener, method, false);
            }
        }
    }
}
