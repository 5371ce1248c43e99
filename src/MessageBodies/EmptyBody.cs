using System.Runtime.CompilerServices;

namespace MessageBodies
{
    partial class EmptyBody : StreamEncoder.IStreamEncodable
    {
        partial void ConstructBase(EmptyBody x);
        public int BodyTotalLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToStream(byte[] buffer, int offset)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmptyBody()
        {
            InitializeBodyCore();
            ConstructBase(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EmptyBody()
        {
            InitializeBodyCore();
            RunBodyInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeBodyCore()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunBodyInit()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
