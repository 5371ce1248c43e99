using System;
using System.Text;

namespace Licensing3
{
    using LStringHelperName = Resources3.StringTable;
    using global::System.Windows.Forms;
    using SOLTADEX.Communication.Basic;
    using System.Runtime.CompilerServices;

    static class LicenseState
    {
        private static VersionType versionType;

        internal static object userName;
        internal static object userToken;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseState()
        {
            versionType = VersionType.Free;
            userName = LStringHelperName.GetString(185066);
            userToken = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VersionType GetVersionType()
        {
            VersionType result = versionType;
            return result;
        }

        public static String FreeUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String result = LStringHelperName.GetString(185066);
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCredentials(Object name, Object token)
        {
            userName = name;
            userToken = token;
        }
    }
}
