/*
 * Gathers facts about the machine and runtime: the computer name, the operating system as an enum
 * value and as a display name, the OS version text, a network card's MAC address, and the .NET
 * version. Public methods read Environment and the network APIs directly, and several return the
 * "---" placeholder instead of throwing. The enum and the display name are computed separately:
 * GetOperatingSystem goes through GetWindowsOS, while GetOperatingSystemName uses a private
 * overload with its own table, so the two can disagree for the same version.
 * GetNetFrameworkVersion relies on AssemblyInformation to read the core library's file version.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Taldetec.Api.Common.Information;

public static class ComputerInfo
{
    /// <summary>
    /// IsOperatingSystemOlderThan compares these values as numbers, so declaration order is the
    /// ordering. Unknown (0) and NotSupported (1) sort before every Windows release, and Xbox, Unix
    /// and MacOS sort after WindowsFutureVersion. Inserting a member mid-list shifts every later
    /// number.
    /// </summary>
    public enum EOperatingSystem
    {
        Unknown = 0,
        NotSupported,
        Windows95,
        Windows98SE,
        Windows98,
        WindowsMe,
        WindowsNT351,
        WindowsNT400,
        Windows2000,
        WindowsXP,
        WindowsXP64,
        WindowsVista,
        Windows7,
        Windows8,
        Windows81,
        Windows10,
        WindowsFutureVersion,
        Xbox,
        Unix,
        MacOS
    }

    /// <summary>
    /// The placeholder returned for values that could not be read.
    /// </summary>
    private const string InvalidOperation = "---";

    /// <summary>
    /// Compares the current system's enum number with the argument. On Windows 7 (12) against
    /// Windows10 (15) it returns true. On Unix (18) it returns false for every Windows member, and
    /// Unknown (0) counts as older than every member except itself.
    /// </summary>
    public static bool IsOperatingSystemOlderThan(EOperatingSystem system_)
    {
        int osValue = (int)GetOperatingSystem();
        int value = (int)system_;
        return osValue < value;
    }

    /// <summary>
    /// An exception while reading the machine name yields the placeholder.
    /// </summary>
    public static string GetComputername()
    {
        try
        {
            return Environment.MachineName;
        }
        catch
        {
            return InvalidOperation;
        }
    }

    /// <summary>
    /// The returned text depends on the major and minor version. Unix, Mac OS and Xbox are named by
    /// platform alone.
    /// </summary>
    public static string GetOperatingSystemName()
    {
        try
        {
            // Uses the private name table, not the enum mapping in GetOperatingSystem.
            return GetOperatingSystem(Environment.OSVersion.Platform, Environment.OSVersion.Version);
        }
        catch
        {
            return InvalidOperation;
        }
    }

    public static string GetOperatingSystemVersion()
    {
        try
        {
            OperatingSystem osVersion = Environment.OSVersion;
            Version version = osVersion.Version;
            // Joins Major.Minor.Build with the service-pack text. An empty service pack leaves a
            // trailing dot, so version 1.2.3 gives "1.2.3.".
            return $"{version.Major}.{version.Minor}.{version.Build}.{osVersion.ServicePack}";
        }
        catch
        {
            return InvalidOperation;
        }
    }

    /// <summary>
    /// number_ is a zero-based index among the interfaces whose name contains "lan". Any exception
    /// becomes "---".
    /// </summary>
    public static string GetMacAddress(int number_ = 0)
    {
        try
        {
            return MacAddress(number_);
        }
        catch
        {
            return InvalidOperation;
        }
    }

    /// <summary>
    /// Returns a short label by default, or the full version string when getDetails_ is set. Below
    /// major 4 both come from Environment.Version; from major 4 on they come from the core
    /// library's file version.
    /// </summary>
    public static string GetNetFrameworkVersion(bool getDetails_ = false)
    {
        System.Version clrVersion = System.Environment.Version;
        string result = clrVersion.ToString();
        // javaVersion starts as Major.Minor of the runtime, and that value is kept for runtimes
        // below major 4.
        string javaVersion = clrVersion.ToString(2);

        if (clrVersion.Major >= 4)
        {
            // The assembly of typeof(object) is the core library. Its file-version text feeds the
            // System.Version constructor, which throws on text it cannot parse, such as "---";
            // nothing here catches that.
            Assembly corLib = typeof(object).GetTypeInfo().Assembly;

            AssemblyInformation ai = new AssemblyInformation(corLib);
            System.Version dotnetVersion = new System.Version(ai.Version);

            result = dotnetVersion.ToString();

            // For 4.0, the fourth field picks a release label by threshold, checking the highest
            // threshold first. A revision of 300 passes 276 but not 17020, giving "4.0.3".
            if (dotnetVersion.Major == 4 && dotnetVersion.Minor == 0)
            {
                if (dotnetVersion.Revision >= 34209)
                {
                    javaVersion = "4.5.2";
                }
                else if (dotnetVersion.Revision >= 18408)
                {
                    javaVersion = "4.5.1";
                }
                else if (dotnetVersion.Revision >= 17020)
                {
                    javaVersion = "4.5";
                }
                else if (dotnetVersion.Revision >= 276)
                {
                    javaVersion = "4.0.3";
                }
                else if (dotnetVersion.Revision >= 245)
                {
                    javaVersion = "4.0.2";
                }
                else if (dotnetVersion.Revision >= 232)
                {
                    javaVersion = "4.0.1";
                }
                else
                {
                    javaVersion = "4.0";
                }
            }
            else if (dotnetVersion.Major == 4 && dotnetVersion.Minor == 6)
            {
                // Uses the same threshold scheme for 4.6: a revision of 1100 passes 1055 but not
                // 1590, giving "4.6.1".
                if (dotnetVersion.Revision >= 1590)
                {
                    javaVersion = "4.6.2";
                }
                else if (dotnetVersion.Revision >= 1055)
                {
                    javaVersion = "4.6.1";
                }
                else
                {
                    javaVersion = "4.6";
                }
            }
            else if (dotnetVersion.Major == 4 && dotnetVersion.Minor == 7)
            {
                // Uses the same threshold scheme for 4.7: a revision of 3000 gives "4.7.1".
                if (dotnetVersion.Revision >= 3062)
                {
                    javaVersion = "4.7.2";
                }
                else if (dotnetVersion.Revision >= 2558)
                {
                    javaVersion = "4.7.1";
                }
                else
                {
                    javaVersion = "4.7";
                }
            }
            else if (dotnetVersion.Major == 4 && dotnetVersion.Minor == 8)
            {
                // Every 4.8 build maps to "4.8" without looking at the revision.
                javaVersion = "4.8";
            }
            else
            {
                javaVersion = dotnetVersion.ToString(2);
            }
        }

        return getDetails_ ? result : javaVersion;
    }

    /// <summary>
    /// Windows platform IDs are passed to GetWindowsOS, while Unix, MacOSX and Xbox map directly.
    /// Any other PlatformID stays Unknown.
    /// </summary>
    public static EOperatingSystem GetOperatingSystem()
    {
        EOperatingSystem result = EOperatingSystem.Unknown;
        var platformId = Environment.OSVersion.Platform;
        var version = Environment.OSVersion.Version;

        switch (platformId)
        {
            case PlatformID.Win32S:
            case PlatformID.Win32Windows:
            case PlatformID.Win32NT:
            case PlatformID.WinCE:
            {
                result = GetWindowsOS(platformId, version);
            }
            break;

            case PlatformID.Unix:
            {
                result = EOperatingSystem.Unix;
            }
            break;

            case PlatformID.MacOSX:
            {
                result = EOperatingSystem.MacOS;
            }
            break;

            case PlatformID.Xbox:
            {
                result = EOperatingSystem.Xbox;
            }
            break;
        }

        return result;
    }

    /// <summary>
    /// NT versions are keyed by major and then minor. Win32S and WinCE are NotSupported, and the 9x
    /// line is keyed by minor alone.
    /// </summary>
    private static EOperatingSystem GetWindowsOS(PlatformID platformId_, Version version_)
    {
        EOperatingSystem result = EOperatingSystem.Unknown;

        switch (platformId_)
        {
            case PlatformID.Win32NT:
                // An unlisted minor under major 5 stays Unknown. Under majors 6 and 10 it becomes
                // WindowsFutureVersion.
                switch (version_.Major)
                {
                    case 3:
                    {
                        result = EOperatingSystem.WindowsNT351;
                    }
                    break;
                    case 4:
                    {
                        result = EOperatingSystem.WindowsNT400;
                    }
                    break;
                    case 5:
                    {
                        if (version_.Minor == 0)
                        {
                            result = EOperatingSystem.Windows2000;
                        }
                        else if (version_.Minor == 1)
                        {
                            result = EOperatingSystem.WindowsXP;
                        }
                        else if (version_.Minor == 2)
                        {
                            result = EOperatingSystem.WindowsXP64;
                        }
                    }
                    break;
                    case 6:
                    {
                        if (version_.Minor == 0)
                        {
                            result = EOperatingSystem.WindowsVista;
                        }
                        else if (version_.Minor == 1)
                        {
                            result = EOperatingSystem.Windows7;
                        }
                        else if (version_.Minor == 2)
                        {
                            result = EOperatingSystem.Windows8;
                        }
                        else if (version_.Minor == 3)
                        {
                            result = EOperatingSystem.Windows81;
                        }
                        else
                        {
                            result = EOperatingSystem.WindowsFutureVersion;
                        }
                    }
                    break;
                    case 10:
                    {
                        if (version_.Minor == 0)
                        {
                            result = EOperatingSystem.Windows10;
                        }
                        else
                        {
                            result = EOperatingSystem.WindowsFutureVersion;
                        }
                    }
                    break;
                    // Every major not listed above counts as a future version, including 11 and
                    // numbers below 3.
                    default:
                    {
                        result = EOperatingSystem.WindowsFutureVersion;
                    }
                    break;
                }
                break;

            case PlatformID.Win32S:
            {
                result = EOperatingSystem.NotSupported;
            }
            break;

            case PlatformID.Win32Windows:
                // Only minors 0, 10 and 90 are recognised; any other minor leaves the result
                // Unknown.
                switch (version_.Minor)
                {
                    case 0:
                    {
                        result = EOperatingSystem.Windows95;
                    }
                    break;
                    case 10:
                    {
                        // Minor 10 is split by comparing the revision, formatted as text in the
                        // current culture, with a fixed string. A mismatch gives Windows98.
                        string revision = version_.Revision.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        if (revision.Equals("2222A", StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = EOperatingSystem.Windows98SE;
                        }
                        else
                        {
                            result = EOperatingSystem.Windows98;
                        }
                    }
                    break;
                    case 90:
                    {
                        result = EOperatingSystem.WindowsMe;
                    }
                    break;
                }
                break;

            case PlatformID.WinCE:
            {
                result = EOperatingSystem.NotSupported;
            }
            break;
        }

        return result;
    }

    private static string GetOperatingSystem(PlatformID platformId_, Version version_)
    {
        string name;

        // Unix, Mac OS and Xbox always go to the platform names under default. Other platforms
        // reach default only for majors other than 4, 5, 6 and 10.
        switch (platformId_ == PlatformID.Unix || platformId_ == PlatformID.MacOSX || platformId_ == PlatformID.Xbox ? -1 : version_.Major)
        {
            // Major 4 covers both NT 4 and the 9x line. At minor 0 the platform decides, so non-NT
            // platforms read as Windows 95. Minors 10 and 90 are named without checking the
            // platform.
            case 4:
            {
                if (version_.Minor == 0)
                {
                    if (platformId_ == PlatformID.Win32NT)
                    {
                        name = "Microsoft Windows NT";
                    }
                    else
                    {
                        name = "Microsoft Windows 95";
                    }
                }
                else if (version_.Minor == 10)
                {
                    name = "Microsoft Windows 98";
                }
                else if (version_.Minor == 90)
                {
                    name = "Microsoft Windows ME";
                }
                else
                {
                    name = "Unknown";
                }
            }
            break;

            case 5:
            {
                if (version_.Minor == 0)
                {
                    name = "Microsoft Windows 2000";
                }
                else if (version_.Minor == 1)
                {
                    name = "Microsoft Windows XP";
                }
                else if (version_.Minor == 2)
                {
                    // A single combined name, because the version numbers alone do not tell these
                    // two systems apart.
                    name = "Microsoft Windows Server 2003 / Microsoft Windows XP 64";
                }
                else
                {
                    name = "Unknown";
                }
            }
            break;

            case 6:
            {
                if (version_.Minor == 0)
                {
                    name = "Microsoft Windows Vista";
                }
                else if (version_.Minor == 1)
                {
                    name = "Microsoft Windows 7";
                }
                else if (version_.Minor == 2)
                {
                    name = "Microsoft Windows 8";
                }
                else if (version_.Minor == 3)
                {
                    name = "Microsoft Windows 8.1";
                }
                else
                {
                    name = "Unknown";
                }
            }
            break;
            case 10:
            {
                if (version_.Minor == 0)
                {
                    name = "Microsoft Windows 10";
                }
                else
                {
                    name = "Unknown";
                }
            }
            break;
            // For a Windows platform this branch gives "Unknown". So a major of 3 or 11 gets no
            // name here, while GetWindowsOS reports WindowsNT351 or WindowsFutureVersion for them.
            default:
            {
                switch (platformId_)
                {
                    case PlatformID.Unix:
                    {
                        name = "UNIX / Linux";
                    }
                    break;
                    case PlatformID.MacOSX:
                    {
                        name = "Mac OS";
                    }
                    break;
                    case PlatformID.Xbox:
                    {
                        name = "XBox 360";
                    }
                    break;
                    default:
                    {
                        name = "Unknown";
                    }
                    break;
                }
            }
            break;
        }

        return name;
    }

    /// <summary>
    /// Returns the address of the number_-th interface whose name contains "lan", as upper-case hex
    /// without separators. With interfaces "LAN 1", "Wi-Fi" and "LAN 2" and number_ 1, the result
    /// is the address of "LAN 2". No match leaves an empty string.
    /// </summary>
    private static string MacAddress(int number_ = 0)
    {
        string result = string.Empty;

        if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
        {
            // Starting at -1 makes the first matching interface index 0.
            int num = -1;
            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // The match ignores case and accepts any name containing the text, so "WLAN"
                // counts too.
                if (nic.Name.ToLower().Contains("lan"))
                {
                    num++;
                    if (num == number_)
                    {
                        // Stops at the first interface whose index equals number_.
                        result = nic.GetPhysicalAddress().ToString().ToUpper();
                        break;
                    }
                }
            }
        }
        else
        {
            // "---" is returned only when no network is available at all.
            result = InvalidOperation;
        }

        return result;
    }
}
