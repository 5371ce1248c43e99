using System.Runtime.CompilerServices;
using u48tRl9p1WDndXM2Wel;

namespace Communication.Bindings
{
	internal class CallbackBinding
	{
		private object callback;

		private object state;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CallbackBinding(ErrorCallback callback, object state)
		{
			this.callback = callback;
			this.state = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ErrorCallback GetCallback()
		{
			// This cast cannot fail, because the constructor is the only writer of the field and
			// takes an ErrorCallback.
			return (ErrorCallback)callback;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public object GetState()
		{
			return state;
		}
	}
}
