namespace LicenseInfo
{
    // Own licence type, written from its callers: what the installed licence says. No licence is
    // installed with this build, so nothing is set and the checks that compare with it refuse.
    internal static class LicenseState
    {
        /// <summary>
        /// The holder named by the installed licence (none).
        /// </summary>
        internal static string FreeUserMessage
        {
            get { return null; }
        }

        /// <summary>
        /// The licence text whose hash the checker compares (none).
        /// </summary>
        internal static string LastError
        {
            get { return null; }
        }
    }
}
