namespace StateManagement
{
    internal partial class StateHolder
    {
        /// <summary>
        /// Storing a value that is not a string makes the next ResolveState call throw
        /// InvalidCastException in AreStringsEqual.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetState(object value)
        {
            CurrentState = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ResolveState()
        {
            // Only the second string maps to 3. The first string, null and any other string all
            // resolve to 0. The comparison is ordinal and case-sensitive.
            if (AreStringsEqual(CurrentState, Resources3.StringTable.GetString(212602)))
            {
                return 0;
            }
            if (AreStringsEqual(CurrentState, Resources3.StringTable.GetString(212628)))
            {
                return 3;
            }
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StateHolder()
        {
            InitializeDependencies();
            InitializeInstance(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static StateHolder()
        {
            InitializeDependencies();
            RunExternalStartup();
            // Sets the starting state so that ResolveState returns 0 until SetState is first
            // called.
            CurrentState = Resources3.StringTable.GetString(212602);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            return ((string)first) == ((string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunExternalStartup()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }

        internal static object CurrentState;
    }

}
