namespace LicenseValidation;
using ESBasic.Helpers;
using ESFramework;
using StateManagement;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

internal class LicenseValidator
{
    internal object Tag;
    private static object sharedInstance;
    private Dln2H4KPBH6quW92DaM.LicenseConfig config;
    private object counter;
    internal object publicKey;
    internal object clientInfo;
    private bool initialized;
    private DateTime lastCheckTime;
    private object syncRoot;

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static LicenseValidator GetSharedInstance()
    {
        // This returns the instance set in the static constructor, which is never null once the
        // type has initialized.
        return (LicenseValidator)sharedInstance;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ConfigureLogger(bool enabled, ESBasic.Loggers.IAgileLogger logger)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Prepare()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsAuthorized(string expectedValue)
    {
        // Only the entry assembly is checked unless publicKey matches this table entry; on a
        // match, every loaded assembly is tried and then every signed file in the base folder.
        if (!StringEquals(this.publicKey, Resources3.StringTable.GetString(188004)))
        {
            return AssemblyNameEquals((Assembly)GetEntryAssembly(), expectedValue);
        }
        Assembly[] assemblies = (Assembly[])GetLoadedAssemblies(GetCurrentDomain());
        for (int i = 0; i < assemblies.Length; i++)
        {
            if (AssemblyNameEquals(assemblies[i], expectedValue))
            {
                return true;
            }
        }
        string serialNumber = Resources3.StringTable.GetString(188020);
        string certificateKey = Resources3.StringTable.GetString(188088);
        // Directory.GetFiles lists only the top level of the folder, not subfolders.
        string[] files = (string[])GetFiles(GetBaseDirectory(GetCurrentDomain()));
        for (int i = 0; i < files.Length; i++)
        {
            if (IsFileSignedBy(files[i], serialNumber, certificateKey))
            {
                return true;
            }
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsFileSignedBy(string path, string serialNumber, string certificateKey)
    {
        bool flag;
        // Unsigned or unreadable files throw here. They count as no match, so the scan goes on to
        // the next file.
        try
        {
            X509Certificate certificate = (X509Certificate)CreateCertificateFromFile(path);
            if (certificate == null)
            {
                flag = false;
            }
            else
            {
                // The serial number is read through X509Certificate2. The serial is compared
                // before the public key string.
                X509Certificate2 certificate2 = new X509Certificate2(certificate);
                if (!StringEquals(GetSerialNumber(certificate2), serialNumber))
                {
                    flag = false;
                }
                else
                {
                    flag = StringEquals(GetPublicKey(certificate2), certificateKey);
                }
            }
        }
        catch (Exception)
        {
            flag = false;
        }
        return flag;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool AssemblyNameEquals(Assembly assembly, string expectedValue)
    {
        // Stays null when no part has the prefix, so the result is true only if expectedValue is
        // also null.
        string value = null;
        // FullName parts are comma separated and may carry a leading space. For the part "
        // Culture=neutral" and an 8 character prefix, the value is "neutral".
        string[] parts = (string[])SplitString(GetFullName(assembly), new char[] { ',' });
        string prefix = Resources3.StringTable.GetString(189172);
        for (int i = 0; i < parts.Length; i++)
        {
            string part = (string)TrimString(parts[i]);
            // The first matching part wins, and the match is case sensitive.
            if (StartsWithText(part, prefix))
            {
                value = (string)SubstringFrom(part, GetTextLength(prefix));
                break;
            }
        }
        return StringEquals(value, expectedValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool VerifyOnline(string url)
    {
        // Errors from the service call are not caught here and reach the caller.
        return (bool)CallWebService(url, Resources3.StringTable.GetString(189206), new object[] { StateHolder.Current, this.publicKey });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private DateTime GetServerTime()
    {
        // The local clock is the fallback when the call fails or returns something that is not a
        // DateTime.
        DateTime time = GetLocalNow();
        try
        {
            time = (DateTime)CallWebService(Resources3.StringTable.GetString(187806), Resources3.StringTable.GetString(203742), null);
        }
        catch (Exception)
        {
        }
        return time;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool IsClientTypeAllowed(ClientType clientType)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static LicenseValidator()
    {
        // If either step throws, type initialization fails and every later use of this class
        // throws TypeInitializationException. The instance is created only after both steps
        // succeed.
        RunStartupChecks();
        RunInitialization();
        sharedInstance = new LicenseValidator();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsEnabled()
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDisabled()
    {
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RunStartupChecks()
    {
        Bootstrap5.StartupHelper.Run2();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime ParseDate(object text)
    {
        // Parsing uses the current culture. Null or malformed text throws.
        return DateTime.Parse((string)text);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StringEquals(object first, object second)
    {
        // This compares two strings for exact equality. A non-string argument throws
        // InvalidCastException, and two nulls compare equal.
        return ((string)first == (string)second);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCurrentDomain()
    {
        return AppDomain.CurrentDomain;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLoadedAssemblies(object domain)
    {
        return ((AppDomain)domain).GetAssemblies();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBaseDirectory(object domain)
    {
        return ((AppDomain)domain).BaseDirectory;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFiles(object directory)
    {
        return Directory.GetFiles((string)directory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEntryAssembly()
    {
        return Assembly.GetEntryAssembly();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CreateCertificateFromFile(object path)
    {
        return X509Certificate.CreateFromSignedFile((string)path);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSerialNumber(object certificate)
    {
        return ((X509Certificate2)certificate).SerialNumber;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPublicKey(object certificate)
    {
        return ((X509Certificate)certificate).GetPublicKeyString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFullName(object assembly)
    {
        return ((Assembly)assembly).FullName;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SplitString(object text, object separators)
    {
        return ((string)text).Split((char[])separators);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object TrimString(object text)
    {
        return ((string)text).Trim();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StartsWithText(object text, object prefix)
    {
        return ((string)text).StartsWith((string)prefix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetTextLength(object text)
    {
        return ((string)text).Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SubstringFrom(object text, int startIndex)
    {
        return ((string)text).Substring(startIndex);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CallWebService(object url, object methodName, object args)
    {
        return WebServiceHelper.InvokeWebService((string)url, (string)methodName, (object[])args);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime GetLocalNow()
    {
        return DateTime.Now;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RunInitialization()
    {
        ResourceLoader.AssemblyLoader.Initialize();
    }
}
