using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using ESBasic.Helpers;
using ESBasic.Security;
using Dln2H4KPBH6quW92DaM;
using StateManagement;
using Resources3;
using LicenseInfo;
using Bootstrap5;
using ResourceLoader;

namespace Licensing2
{
    internal partial class LicenseChecker
    {
        private static object instance;
        internal int limit;
        internal bool IsValidated;
        private LicenseConfig licenseMode;
        private object requiredAssemblyName;
        internal object serverAddress;
        internal object expectedHash;
        private bool checkExpiry;
        private DateTime expiryDate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseChecker()
        {
            Initialize();
            PrepareRuntime();
            instance = new LicenseChecker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseChecker()
        {
            Initialize();
            limit = 10;
            IsValidated = false;
            licenseMode = LicenseConfig.Standard;
            requiredAssemblyName = StringTable.GetString(187646);
            serverAddress = StringTable.GetString(185066);
            expectedHash = StringTable.GetString(187682);
            checkExpiry = true;
            expiryDate = ParseDate(StringTable.GetString(187744));
            LoadSettings(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseChecker GetInstance()
        {
            return (LicenseChecker)instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetValidationMessage()
        {
            if (IsDifferent(serverAddress, LicenseState.FreeUserMessage))
            {
                return StringTable.GetString(138756);
            }
            if (IsDifferent(ComputeMd5(LicenseState.LastError), expectedHash))
            {
                return StringTable.GetString(187786);
            }
            if (checkExpiry && IsAfter(GetCurrentTime(), expiryDate))
            {
                return StringTable.GetString(187796);
            }
            if (IsValidated)
            {
                bool valid = true;
                try
                {
                    valid = ValidateOnline(StringTable.GetString(187806));
                }
                catch
                {
                    try
                    {
                        valid = ValidateOnline(StringTable.GetString(187896));
                    }
                    catch
                    {
                    }
                }
                if (!valid)
                {
                    return StringTable.GetString(187984);
                }
            }
            if (licenseMode == LicenseConfig.Strict && !IsAssemblyLoaded((string)requiredAssemblyName))
            {
                return StringTable.GetString(187994);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsAssemblyLoaded(string name)
        {
            if (!AreEqual(serverAddress, StringTable.GetString(188004)))
            {
                return MatchesNamePart((Assembly)GetEntryAssembly(), name);
            }
            Assembly[] assemblies = (Assembly[])GetAssemblies2(GetCurrentAppDomain());
            for (int i = 0; i < assemblies.Length; i++)
            {
                if (MatchesNamePart(assemblies[i], name))
                {
                    return true;
                }
            }
            string serialNumber = StringTable.GetString(188020);
            string publicKey = StringTable.GetString(188088);
            string[] files = (string[])GetFiles(GetBaseDirectory(GetCurrentAppDomain()));
            for (int i = 0; i < files.Length; i++)
            {
                if (IsSignedBy(files[i], serialNumber, publicKey))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSignedBy(string file, string serialNumber, string publicKey)
        {
            try
            {
                X509Certificate certificate = (X509Certificate)CreateCertificateFromSignedFile(file);
                if (certificate == null)
                {
                    return false;
                }
                X509Certificate2 certificate2 = new X509Certificate2(certificate);
                if (!AreEqual(GetSerialNumber(certificate2), serialNumber))
                {
                    return false;
                }
                return AreEqual(GetPublicKeyString2(certificate2), publicKey);
            }
            catch (Exception)
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchesNamePart(Assembly assembly, string expected)
        {
            string value = null;
            string[] parts = (string[])SplitString(GetFullName(assembly), new char[] { ',' });
            string prefix = StringTable.GetString(189172);
            for (int i = 0; i < parts.Length; i++)
            {
                string part = (string)TrimString(parts[i]);
                if (StartsWithText(part, prefix))
                {
                    value = (string)GetSubstring(part, GetLength(prefix));
                    break;
                }
            }
            return AreEqual(value, expected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateOnline(string url)
        {
            return (bool)InvokeWebService(url, StringTable.GetString(189206), new object[]
            {
                StateHolder.Current,
                serverAddress
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDate(object value)
        {
            return DateTime.Parse((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeMd5(object value)
        {
            return SecurityHelper.MD5String((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAfter(DateTime first, DateTime second)
        {
            return first > second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentAppDomain()
        {
            return AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblies2(object domain)
        {
            return ((AppDomain)domain).GetAssemblies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object domain)
        {
            return ((AppDomain)domain).BaseDirectory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFiles(object path)
        {
            return Directory.GetFiles((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntryAssembly()
        {
            return Assembly.GetEntryAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateCertificateFromSignedFile(object file)
        {
            return X509Certificate.CreateFromSignedFile((string)file);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSerialNumber(object certificate)
        {
            return ((X509Certificate2)certificate).SerialNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPublicKeyString2(object certificate)
        {
            return ((X509Certificate)certificate).GetPublicKeyString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object assembly)
        {
            return ((Assembly)assembly).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object value, object separators)
        {
            return ((string)value).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object value, object prefix)
        {
            return ((string)value).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object value)
        {
            return ((string)value).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object value, int start)
        {
            return ((string)value).Substring(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeWebService(object url, object methodName, object args)
        {
            return WebServiceHelper.InvokeWebService((string)url, (string)methodName, (object[])args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareRuntime()
        {
            AssemblyLoader.Initialize();
        }
    }
}
