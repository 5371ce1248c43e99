using System;
using System.Text;

namespace Activation
{
    using LStringHelperName = Resources3.StringTable;
    using System.Runtime.CompilerServices;
    using X1g7ej9cSpmQbehOYw3;
    using System.Windows.Forms;
    using Licensing3;
    using ESBasic.Helpers;
    using System.Reflection;
    using ESBasic.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.IO;

    partial class LicenseChecker
    {
        private static Object instance;

        internal Int32 retryCount;
        internal Object currentUser;
        internal Object expectedHash;
        internal DateTime expiryDate;
        private Object assemblyName;
        internal Object sessionId;
        internal bool isActivated;
        private bool onlineCheckEnabled;
        private CertificateStore certificateMode;

        partial void MnkdKmqIQ3vRLAcATAMo(LicenseChecker checker);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseChecker GetInstance()
        {
            LicenseChecker result = (LicenseChecker)instance;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseChecker()
        {
            instance = new LicenseChecker();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseChecker()
        {
            retryCount = 5;
            onlineCheckEnabled = false;
            certificateMode = CertificateStore.None;
            assemblyName = LStringHelperName.GetString(187646);
            currentUser = LStringHelperName.GetString(185066);
            expectedHash = LStringHelperName.GetString(187682);
            sessionId = LStringHelperName.GetString(182650);
            isActivated = true;
            expiryDate = ParseDate(LStringHelperName.GetString(187744));
            MnkdKmqIQ3vRLAcATAMo(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDate(Object text)
        {
            return DateTime.Parse((String)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsNotEqual(Object left, Object right)
        {
            return (String)left != (String)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ComputeMd5(Object text)
        {
            return SecurityHelper.MD5String((String)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsAfter(DateTime left, DateTime right)
        {
            return left > right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsEqual(Object left, Object right)
        {
            return (String)left == (String)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetAssemblies3(Object domain)
        {
            return ((AppDomain)domain).GetAssemblies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetBaseDirectory(Object domain)
        {
            return ((AppDomain)domain).BaseDirectory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetFiles(Object path)
        {
            return Directory.GetFiles((String)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetEntryAssembly()
        {
            return Assembly.GetEntryAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object CreateCertificateFromFile(Object fileName)
        {
            return X509Certificate.CreateFromSignedFile((String)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSerialNumber(Object certificate)
        {
            return ((X509Certificate2)certificate).SerialNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPublicKey(Object certificate)
        {
            return ((X509Certificate)certificate).GetPublicKeyString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetFullName(Object assembly)
        {
            return ((Assembly)assembly).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object SplitString(Object text, Object separators)
        {
            return ((String)text).Split((Char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object TrimString(Object text)
        {
            return ((String)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean StartsWithText(Object text, Object prefix)
        {
            return ((String)text).StartsWith((String)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetLength(Object text)
        {
            return ((String)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object SubstringFrom(Object text, Int32 startIndex)
        {
            return ((String)text).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object CallWebService(Object url, Object methodName, Object args)
        {
            return WebServiceHelper.InvokeWebService((String)url, (String)methodName, (Object[])args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Boolean ContainsTrustedAssembly(String token)
        {
            if (!IsEqual(currentUser, LStringHelperName.GetString(188004)))
            {
                Assembly entryAssembly = (Assembly)GetEntryAssembly();
                return CheckAssembly(entryAssembly, token);
            }

            Assembly[] array = (Assembly[])GetAssemblies3(GetCurrentDomain());
            for (Int32 i = 0; i < array.Length; i++)
            {
                if (CheckAssembly(array[i], token))
                    return true;
            }

            String serialNumber = LStringHelperName.GetString(188020);
            String publicKey = LStringHelperName.GetString(188088);
            String[] files = (String[])GetFiles(GetBaseDirectory(GetCurrentDomain()));
            for (Int32 i = 0; i < files.Length; i++)
            {
                if (VerifyCertificate(files[i], serialNumber, publicKey))
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean VerifyCertificate(String fileName, String serialNumber, String publicKey)
        {
            Boolean result = default(Boolean);
            try
            {
                X509Certificate x509Certificate = (X509Certificate)CreateCertificateFromFile(fileName);
                if (x509Certificate != null)
                {
                    X509Certificate2 x509Certificate2 = new X509Certificate2(x509Certificate);
                    Boolean flag;
                    if (IsEqual(GetSerialNumber(x509Certificate2), serialNumber))
                        flag = IsEqual(GetPublicKey(x509Certificate2), publicKey);
                    else
                        flag = false;
                    result = flag;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean CheckAssembly(Assembly assembly, String token)
        {
            String text = null;
            String[] array = (String[])SplitString(GetFullName(assembly), new Char[]
            {
                ','
            });
            String prefix = LStringHelperName.GetString(189172);
            for (Int32 i = 0; i < array.Length; i++)
            {
                String part = (String)TrimString(array[i]);
                if (StartsWithText(part, prefix))
                {
                    text = (String)SubstringFrom(part, GetLength(prefix));
                    break;
                }
            }
            return IsEqual(text, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean VerifyOnline(String url)
        {
            return (Boolean)CallWebService(url, LStringHelperName.GetString(189206), new Object[]
            {
                sessionId,
                currentUser
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal String GetLicenseMessage()
        {
            if (IsNotEqual(currentUser, LicenseState.userName))
                return LStringHelperName.GetString(138756);

            if (IsNotEqual(ComputeMd5(LicenseState.userToken), expectedHash))
                return LStringHelperName.GetString(187786);

            if (isActivated && IsAfter(GetNow(), expiryDate))
                return LStringHelperName.GetString(187796);

            if (onlineCheckEnabled)
            {
                Boolean flag = true;
                try
                {
                    flag = VerifyOnline(LStringHelperName.GetString(187806));
                }
                catch
                {
                    try
                    {
                        flag = VerifyOnline(LStringHelperName.GetString(187896));
                    }
                    catch
                    {
                    }
                }
                if (!flag)
                    return LStringHelperName.GetString(187984);
            }

            if (certificateMode == CertificateStore.Required && !ContainsTrustedAssembly((String)assemblyName))
                return LStringHelperName.GetString(187994);

            return null;
        }
    }
}
