using System;
using System.Reflection;
using ESBasic.Loggers;
using ESBasic;
using ESBasic.Helpers;
using System.Security.Cryptography.X509Certificates;
using SOLTADEX.Communication.Basic;
using Resources3;

namespace Licensing5
{
    /// <summary>
    /// Single shared checker whose state (key, host, validity, expiry) is read by the web service
    /// and authentication calls below.
    /// </summary>
    internal class LicenseChecker
    {
        internal object Payload;
        private static LicenseChecker instance = new LicenseChecker();
        private X1g7ej9cSpmQbehOYw3.CertificateStore certificateStore;
        private object netLicenserServerAuthentication;
        internal object licenseKey;
        internal object sessionToken;
        internal object hostName;
        internal bool isValid;
        internal DateTime expiryDate;

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal void ApplyValidity(bool isValid)
         {
         
          }

         /// <summary>
         /// Always returns the one instance created when the type is initialised.
         /// </summary>
         internal static LicenseChecker GetInstance
         {
         
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                LicenseChecker result = default;
                result = instance;
                return result;
            }
          }
        #region private methods
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool Authenticate(string SubjectName)
        {
            // For any other key, only the entry assembly's name is checked; the loaded-assembly
            // and signed-file fallbacks run only for this key.
            if ((string)licenseKey != StringTable.GetString(188004))
            {
                Assembly EntryAssembly = Assembly.GetEntryAssembly();
                return MatchesAssemblyName(EntryAssembly, SubjectName);
            }

            Assembly[] Assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int i = 0; i < Assemblies.Length; i++)
            {
                if (MatchesAssemblyName(Assemblies[i], SubjectName))
                {
                    return true;
                }
            }

            string serialNumber = StringTable.GetString(188020);
            string publicKey = StringTable.GetString(188088);
            // Only the top level of the base directory is scanned, and the first file whose
            // signing certificate matches wins.
            string[] files = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory);
            for (int i = 0; i < files.Length; i++)
            {
                if (CheckCert(files[i], serialNumber, publicKey))
                {
                    return true;
                }
            }

            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckCert(string path, string serialNumber, string publicKey)
        {
            X509Certificate2 CaCer = default;
            bool result = default;
            try
            {
                // This throws for files that carry no Authenticode signature, so ordinary files
                // end in the catch and count as no match.
                X509Certificate caCer = (X509Certificate)X509Certificate.CreateFromSignedFile(path);

                if (null == caCer)
                {
                    result = false;
                }
                else
                {
                    CaCer = new X509Certificate2(caCer);
                    
                    // Both checks are exact, case-sensitive string comparisons, so the expected
                    // values must use the same hex formatting.
                    if (CaCer.SerialNumber == serialNumber && CaCer.GetPublicKeyString() == publicKey)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch (System.Exception)
            {
                result = false;
            }

            return result;
        }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private bool MatchesAssemblyName(Assembly assembly, string SubjectName)
        {
            string value = null;
            // Each part is trimmed because FullName separates its parts with a comma and a space.
            string[] parts = assembly.FullName.Split(new char[]{','});
            string prefix = StringTable.GetString(189172);

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.StartsWith(prefix))
                {
                    value = part.Substring(prefix.Length);
                    break;
                }
            }

            // If no part starts with the prefix, value stays null and this matches only a null
            // SubjectName.
            return value == SubjectName;
        }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void Write2Log(string msg)
        {
            // A new logger is created and disposed on every call.
            FileAgileLogger logger = new FileAgileLogger(AppDomain.CurrentDomain.BaseDirectory + StringTable.GetString(203692));
            logger.LogWithTime(msg);
            logger.Dispose();
        }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private bool CheckLicenser(string licenser)
        {
            // Not caught here, so a failed call or a non-bool result throws to the caller.
            return (bool)WebServiceHelper.InvokeWebService(licenser, StringTable.GetString(189206), new object[]{hostName, licenseKey});
        }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private DateTime GetTime()
        {
            // Any failure of the time service falls back to the local clock.
            DateTime ServerTime = DateTime.Now;
            try
            {
                ServerTime = (DateTime)WebServiceHelper.InvokeWebService(StringTable.GetString(187806), StringTable.GetString(203742), null);
            }
            catch (System.Exception){}

            return ServerTime;
        }
       
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal bool AllowClient(ClientType clientType)
        {
            
            return true;
        }
        #endregion
    }
}
