namespace StateManagement
{
    // Own engine code, written from its callers: the state values the engines read.
    internal partial class StateHolder
    {
        /// <summary>
        /// Added to the server engine's single-instance name; empty unless a host sets it.
        /// </summary>
        public static string InstanceTag = "";

        /// <summary>
        /// The current state value.
        /// </summary>
        public static object Current
        {
            get { return CurrentState; }
        }

        /// <summary>
        /// Records a state value reported by a component.
        /// </summary>
        public static void Report(object value)
        {
            SetState(value);
        }

        private static void InitializeInstance(StateHolder instance)
        {
            // Construction hook of the obfuscated build; nothing to register here.
        }
    }
}
