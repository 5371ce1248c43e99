// Stand-in for the ESBasic library: interface proxies that pass each call to a target through an interceptor.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using ESBasic.Loggers;

namespace ESBasic.Emit.DynamicProxy
{
    /// <summary>Logs what a proxied call throws (method and exception) and lets it go on to the caller.</summary>
    public class ExceptionInterceptor
    {
        private readonly IAgileLogger logger;

        public ExceptionInterceptor(IAgileLogger logger)
        {
            this.logger = logger;
        }

        public void OnException(MethodBase method, Exception ee)
        {
            if (this.logger != null)
            {
                this.logger.Log(ee, method.DeclaringType + "." + method.Name, ErrorLevel.Standard);
            }
        }
    }

    public static class DynamicProxyFactory
    {
        /// <summary>A TInterface whose calls go to target; exceptions pass the interceptor first.</summary>
        public static TInterface CreateEfficientAopProxy<TInterface>(TInterface target, ExceptionInterceptor interceptor) where TInterface : class
        {
            if (!typeof(TInterface).IsInterface) throw new ArgumentException(typeof(TInterface) + " is not an interface.");
            return (TInterface)new AopProxy(typeof(TInterface), target, interceptor).GetTransparentProxy();
        }

        private class AopProxy : RealProxy
        {
            private readonly object target;
            private readonly ExceptionInterceptor interceptor;

            public AopProxy(Type interfaceType, object target, ExceptionInterceptor interceptor) : base(interfaceType)
            {
                this.target = target;
                this.interceptor = interceptor;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                object[] args = (object[])call.Args.Clone();
                try
                {
                    object result = call.MethodBase.Invoke(this.target, args);
                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException tie)
                {
                    Exception inner = tie.InnerException ?? tie;
                    if (this.interceptor != null) this.interceptor.OnException(call.MethodBase, inner);
                    return new ReturnMessage(inner, call);
                }
            }
        }
    }
}
