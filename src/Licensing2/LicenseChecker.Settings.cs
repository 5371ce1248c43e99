namespace Licensing2
{
    // Own licence code, written from its caller: reads the installed licence settings into the
    // checker. No licence is installed with this build, so the built-in values stay.
    internal partial class LicenseChecker
    {
        private static void LoadSettings(LicenseChecker checker)
        {
        }
    }
}
