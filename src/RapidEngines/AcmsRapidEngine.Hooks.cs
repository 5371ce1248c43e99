using ESBasic;

namespace RapidEngines
{
    // Own engine code: the construction hook the obfuscated build called (it does nothing here),
    // and the platform link events the engine raises from its handler fields.
    internal partial class AcmsRapidEngine
    {
        public event CbGeneric PlatformConnectionInterrupted
        {
            add { this.connectionInterruptedHandler += value; }
            remove { this.connectionInterruptedHandler -= value; }
        }

        public event CbGeneric PlatformRelogonCompleted
        {
            add { this.relogonCompletedHandler += value; }
            remove { this.relogonCompletedHandler -= value; }
        }

        static partial void RegisterInstance(AcmsRapidEngine instance);
    }
}
