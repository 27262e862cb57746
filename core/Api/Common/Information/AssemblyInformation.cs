/*
 * Reads the identity, version, location and build-time details of one assembly through reflection
 * and the file system. The constructor fixes Source, falling back to the entry assembly or,
 * failing that, the assembly holding this class, so Source is never null afterwards. Each property
 * reads from Source again on every get; the only exception is the linker time, which is cached
 * once found. Most failures are swallowed: string properties return either the "---" placeholder
 * or an empty string, so callers must check for both. The version-part properties and
 * ProductVersion build on Version, and FileName, DirectoryName, IsExe and the timestamps build on
 * FullPath, which rests on the static path helpers that also work without an instance.
 */
using System;

namespace Taldetec.Api.Common.Information;

public class AssemblyInformation
{
    #region members

    /// <summary>
    /// Holds the linker time once one is found. It stays null while none is found, so
    /// LinkerDateTime reads the file again on every get until a value turns up.
    /// </summary>
    private DateTime? _linkerDateTime = null;

    #endregion

    //===============================
    #region constants

    private const string InvalidOperation = "---";

    #endregion

    //===============================
    #region properties

    public System.Reflection.Assembly Source { get; private set; }

    /// <summary>
    /// Returns the text of the first AssemblyTitleAttribute, which may be an empty string. It
    /// returns "---" only when the attribute is absent or reflection throws.
    /// </summary>
    public string Title
    {
        get
        {
            string result = InvalidOperation;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute),
                        false);
                // Only the first match is used; any further attributes of the same type are
                // ignored.
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute =
                        (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    result = titleAttribute.Title;
                }
            }
            catch
            {
                // Exceptions are reported as the placeholder rather than passed to the caller, as
                // in every attribute reader here.
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Follows the same pattern as Title, reading AssemblyCompanyAttribute: "---" when the
    /// attribute is absent, otherwise its text as stored.
    /// </summary>
    public string Company
    {
        get
        {
            string result = InvalidOperation;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyCompanyAttribute companyAttribute =
                        (System.Reflection.AssemblyCompanyAttribute)attributes[0];
                    result = companyAttribute.Company;
                }
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Follows the same pattern as Title, reading AssemblyDescriptionAttribute.
    /// </summary>
    public string Description
    {
        get
        {
            string result = InvalidOperation;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyDescriptionAttribute descriptionAttribute =
                        (System.Reflection.AssemblyDescriptionAttribute)attributes[0];
                    result = descriptionAttribute.Description;
                }
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Unlike the other attribute readers, this starts from an empty string. A missing or empty
    /// product attribute therefore falls through to a second source, and only then to "---".
    /// </summary>
    public string Product
    {
        get
        {
            string result = string.Empty;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyProductAttribute productAttribute =
                        (System.Reflection.AssemblyProductAttribute)attributes[0];
                    result = productAttribute.Product;
                }
            }
            catch
            {
                result = string.Empty;
            }

            if (string.IsNullOrEmpty(result))
            {
                // Application.ProductName is the Windows Forms application-wide name, not
                // something read from Source, so the result may describe a different assembly.
                result = System.Windows.Forms.Application.ProductName;
            }

            // Reached only when both the attribute and the Windows Forms name are empty.
            if (string.IsNullOrEmpty(result))
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Follows the same pattern as Title, reading AssemblyCopyrightAttribute.
    /// </summary>
    public string Copyright
    {
        get
        {
            string result = InvalidOperation;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyCopyrightAttribute copyrightAttribute =
                        (System.Reflection.AssemblyCopyrightAttribute)attributes[0];
                    result = copyrightAttribute.Copyright;
                }
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Follows the same pattern as Title, reading AssemblyConfigurationAttribute; the result is
    /// "---" when the build recorded none.
    /// </summary>
    public string Configuration
    {
        get
        {
            string result = InvalidOperation;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyConfigurationAttribute configurationAttribute =
                        (System.Reflection.AssemblyConfigurationAttribute)attributes[0];
                    result = configurationAttribute.Configuration;
                }
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Turns the TargetFrameworkAttribute name into a bare version number: "Name,Version=v1.2"
    /// yields "1.2". Returns an empty string when the attribute is missing or reading fails.
    /// </summary>
    public string TargetFrameworkVersion
    {
        get
        {
            string result = string.Empty;

            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Runtime.Versioning.TargetFrameworkAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Runtime.Versioning.TargetFrameworkAttribute targetFrameworkAttribute =
                        (System.Runtime.Versioning.TargetFrameworkAttribute)attributes[0];
                    result = targetFrameworkAttribute.FrameworkName;
                    // LastIndexOf picks the final "Version=" if several appear, and case is
                    // ignored, so "version=" also matches.
                    int tfvIndex = result.LastIndexOf("Version=", System.StringComparison.OrdinalIgnoreCase);
                    if (tfvIndex >= 0)
                    {
                        tfvIndex += "Version=".Length;
                        result = result.Substring(tfvIndex).Trim();
                        // Drops the leading "v" so that only digits and dots remain in the usual
                        // case.
                        if (result.StartsWith("v", System.StringComparison.OrdinalIgnoreCase))
                        {
                            result = result.Substring(1);
                        }
                    }
                    // Runs whether or not "Version=" was found. With it, the step cuts any
                    // trailing items after a comma. Without it, the step keeps the text before the
                    // first comma, so "Name,Profile=X" yields "Name".
                    tfvIndex = result.IndexOf(',');
                    if (tfvIndex >= 0)
                    {
                        result = result.Substring(0, tfvIndex);
                    }
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }
    }

    /// <summary>
    /// Reports the runtime version recorded in the image, with a leading "v" removed: "v1.2.3"
    /// yields "1.2.3". Returns an empty string on failure.
    /// </summary>
    public string ImageRuntimeVersion
    {
        get
        {
            string result = string.Empty;

            try
            {
                result = Source.ImageRuntimeVersion;
                if (result.StartsWith("v", System.StringComparison.OrdinalIgnoreCase))
                {
                    result = result.Substring(1);
                }
                // Cuts anything from the first comma onward, matching the trimming in
                // TargetFrameworkVersion.
                int tfvIndex = result.IndexOf(',');
                if (tfvIndex >= 0)
                {
                    result = result.Substring(0, tfvIndex);
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }
    }

    /// <summary>
    /// Prefers the informational version text exactly as stored, which need not be numeric.
    /// Otherwise it composes Major.Minor.Build from Version and clamps the -1 failure value to 0: a
    /// Version of "1.2" gives "1.2.0", and "---" gives "0.0.0".
    /// </summary>
    public string ProductVersion
    {
        get
        {
            string result = string.Empty;

            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyInformationalVersionAttribute informationalVersionAttribute =
                        (System.Reflection.AssemblyInformationalVersionAttribute)attributes[0];
                    result = informationalVersionAttribute.InformationalVersion;
                }
            }
            catch
            {
                result = string.Empty;
            }

            if (string.IsNullOrEmpty(result))
            {
                // Each of the six property reads calls Version again, so the file-version
                // attribute is read once per read.
                result = $"{((MajorNumber >= 0) ? MajorNumber : 0)}.{((MinorNumber >= 0) ? MinorNumber : 0)}.{((BuildNumber >= 0) ? BuildNumber : 0)}";
            }

            return result;
        }
    }

    /// <summary>
    /// Uses the AssemblyFileVersionAttribute text, then the assembly name's version, then "---".
    /// MajorNumber through RevisionNumber all split the string this returns.
    /// </summary>
    public string Version
    {
        get
        {
            string result = string.Empty;
            try
            {
                var attributes =
                    this.Source.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute),
                        false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyFileVersionAttribute fileVersionAttribute =
                        (System.Reflection.AssemblyFileVersionAttribute)attributes[0];
                    result = fileVersionAttribute.Version;
                }
            }
            catch
            {
                result = string.Empty;
            }

            // An empty file-version attribute counts as missing, so the assembly name's version is
            // used instead.
            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    // Yields "---" when the name carries no version, because the null Version
                    // throws here.
                    result = Source.GetName().Version.ToString();
                }
                catch
                {
                    result = InvalidOperation;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Returns part 0 of Version. The result is -1 when Version is "---" or empty, has too few
    /// parts, or the part is not an integer: "1.2-beta" gives -1 for MinorNumber.
    /// </summary>
    public int MajorNumber
    {
        get
        {
            int result = GetVersionNumber(0);

            return result;
        }
    }

    public int MinorNumber
    {
        get
        {
            int result = GetVersionNumber(1);

            return result;
        }
    }

    public int BuildNumber
    {
        get
        {
            int result = GetVersionNumber(2);

            return result;
        }
    }

    /// <summary>
    /// Part 3 exists only in four-part versions, so "1.2.3" gives -1 here.
    /// </summary>
    public int RevisionNumber
    {
        get
        {
            int result = GetVersionNumber(3);

            return result;
        }
    }

    /// <summary>
    /// Returns the simple name without version, culture or key; "---" if reading it throws.
    /// </summary>
    public string Name
    {
        get
        {
            string result;
            try
            {
                result = Source.GetName().Name;
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// Returns the assembly's display name, which carries version and culture details as well as
    /// the simple name.
    /// </summary>
    public string FullName
    {
        get
        {
            string result;
            try
            {
                result = Source.FullName;
            }
            catch
            {
                result = InvalidOperation;
            }

            return result;
        }
    }

    /// <summary>
    /// A failure reads as false, which cannot be told apart from a real false.
    /// </summary>
    public bool IsGlobalAssemblyCache
    {
        get
        {
            bool result;
            try
            {
                result = Source.GlobalAssemblyCache;
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }

    /// <summary>
    /// Follows the same rule as IsGlobalAssemblyCache: an exception is reported as false.
    /// </summary>
    public bool IsReflectionOnly
    {
        get
        {
            bool result;
            try
            {
                result = Source.ReflectionOnly;
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }

    /// <summary>
    /// Recomputed from Source on every get, so each dependent property repeats the CodeBase and
    /// Location lookup.
    /// </summary>
    public string FullPath
    {
        get
        {
            string result = GetAssemblyFullPath(Source);

            return result;
        }
    }

    /// <summary>
    /// Returns an empty string when no path is known or Path rejects the text.
    /// </summary>
    public string FileName
    {
        get
        {
            string result = string.Empty;
            string fullPath = FullPath;
            if (!string.IsNullOrEmpty(fullPath))
            {
                try
                {
                    result = System.IO.Path.GetFileName(fullPath);
                }
                catch
                {
                    result = string.Empty;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Returns an empty string when FullPath is empty or cannot be parsed.
    /// </summary>
    public string DirectoryName
    {
        get
        {
            string result = string.Empty;
            string fullPath = FullPath;
            if (!string.IsNullOrEmpty(fullPath))
            {
                try
                {
                    result = System.IO.Path.GetDirectoryName(fullPath);
                }
                catch
                {
                    result = string.Empty;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Returns true only for an ".exe" extension, compared ignoring case under the current culture.
    /// A ".dll", an extensionless file or an unknown path gives false.
    /// </summary>
    public bool IsExe
    {
        get
        {
            bool result = false;

            string fullPath = FullPath;
            if (!string.IsNullOrEmpty(fullPath))
            {
                string extension = string.Empty;
                try
                {
                    extension = System.IO.Path.GetExtension(fullPath);
                    if (extension.Equals(".exe", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = true;
                    }
                }
                catch
                {
                    extension = string.Empty;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// GetEntryAssembly falls back to the assembly holding this class when there is no entry
    /// assembly, so in that case this is true for that assembly.
    /// </summary>
    public bool IsEntryAssembly
    {
        get
        {
            System.Reflection.Assembly entryAssembly = GetEntryAssembly();
            return Source == entryAssembly;
        }
    }

    /// <summary>
    /// Lazily reads the PE link time and caches only a real value. A null result is not cached, so
    /// each later get repeats the file read.
    /// </summary>
    public DateTime? LinkerDateTime
    {
        get
        {
            if (!_linkerDateTime.HasValue)
            {
                var optval = RetrieveLinkerTimestamp();
                if (optval.HasValue)
                {
                    // MinValue is treated like "no value" and is never cached.
                    if (optval.Value != DateTime.MinValue)
                    {
                        _linkerDateTime = optval.Value;
                    }
                }
            }
            return _linkerDateTime;
        }
    }

    /// <summary>
    /// Prefers the linker time; otherwise it uses the file's last-write time, then its creation
    /// time. The file times come from FileInfo in local time, while the linker time is built from
    /// the epoch without any time-zone conversion, so the two sources differ in kind.
    /// </summary>
    public DateTime? Timestamp
    {
        get
        {
            DateTime? timestamp = LinkerDateTime;

            string fullPath = FullPath;

            if (!timestamp.HasValue && !string.IsNullOrEmpty(fullPath))
            {
                try
                {
                    var fi = new System.IO.FileInfo(fullPath);
                    if (fi != null)
                    {
                        if (fi.Exists)
                        {
                            // MinValue and MaxValue are skipped as non-times, which lets the
                            // creation time take over.
                            if (fi.LastWriteTime != DateTime.MinValue && fi.LastWriteTime != DateTime.MaxValue)
                            {
                                timestamp = fi.LastWriteTime;
                            }
                            else if (fi.CreationTime != DateTime.MinValue && fi.CreationTime != DateTime.MaxValue)
                            {
                                timestamp = fi.CreationTime;
                            }
                        }
                    }
                }
                catch
                {
                    // do nothing
                }
            }

            return timestamp;
        }
    }

    #endregion

    //===============================
    #region constructor

    public AssemblyInformation(System.Reflection.Assembly assembly_ = null)
    {
        // The default null argument selects the entry assembly.
        InitInstance(assembly_);
    }

    #endregion

    //===============================
    #region methods

    private void InitInstance(System.Reflection.Assembly assembly_ = null)
    {
        // GetEntryAssembly never yields null, so after this step Source is always set.
        if (assembly_ == null)
        {
            assembly_ = GetEntryAssembly();
        }

        Source = assembly_;
    }

    /// <summary>
    /// Assembly.GetEntryAssembly is null when the process was not started from a managed
    /// executable. The executing assembly used instead is the one holding this class.
    /// </summary>
    public static System.Reflection.Assembly GetEntryAssembly()
    {
        var result = System.Reflection.Assembly.GetEntryAssembly();

        if (result == null)
        {
            result = System.Reflection.Assembly.GetExecutingAssembly();
        }

        return result;
    }

    public static string GetAssemblyFullPath(System.Reflection.Assembly assembly_)
    {
        if (assembly_ == null)
        {
            return string.Empty;
        }

        string result = string.Empty;

        try
        {
            result = assembly_.CodeBase;
        }
        catch
        {
            result = string.Empty;
        }

        if (!string.IsNullOrEmpty(result))
        {
            if (result.StartsWith("file:///"))
            {
                // off Windows the path itself starts with the slash: file:///work/x.dll
                result = result.Substring("file:///".Length - (System.IO.Path.DirectorySeparatorChar == '/' ? 1 : 0));
                result = result.Replace('/', System.IO.Path.DirectorySeparatorChar);
            }
            else
            {
                result = string.Empty;
            }
        }

        // Also catches CodeBase failures, such as an exception from the CodeBase getter.
        if (string.IsNullOrEmpty(result))
        {
            try
            {
                result = assembly_.Location;
            }
            catch
            {
                result = string.Empty;
            }
        }

        if (!string.IsNullOrEmpty(result))
        {
            // Removes every occurrence anywhere in the path, so "App.vshost.exe" becomes
            // "App.exe".
            result = result.Replace("vshost.", string.Empty);
            try
            {
                // If normalisation throws, the unnormalised text is kept.
                result = System.IO.Path.GetFullPath(result);
            }
            catch
            {
                //nothing to do here
            }
        }

        return result;
    }

    public static string GetEntryAssemblyFullPath()
    {
        return GetAssemblyFullPath(GetEntryAssembly());
    }

    /// <summary>
    /// Returns an empty string for an unknown path.
    /// </summary>
    public static string GetAssemblyDir(System.Reflection.Assembly assembly_)
    {
        string result = GetAssemblyFullPath(assembly_);
        if (string.IsNullOrEmpty(result))
        {
            return string.Empty;
        }

        // Maps the null that GetDirectoryName gives for a root path to an empty string.
        return System.IO.Path.GetDirectoryName(result) ?? string.Empty;
    }

    public static string GetEntryAssemblyDir()
    {
        return GetAssemblyDir(GetEntryAssembly());
    }

    private static int GetVersionNumber(string version_, int partNum_)
    {
        string version = version_;
        // Both an empty Version and the "---" placeholder yield -1 before any parsing.
        if (string.IsNullOrEmpty(version) || string.Equals(version, InvalidOperation))
        {
            return -1;
        }

        int result = -1;

        try
        {
            string[] splits = version.Split(['.']);
            // A negative part number also passes this test; indexing then throws, and the catch
            // turns it into -1.
            if (splits.Length > partNum_)
            {
                result = System.Convert.ToInt32(splits[partNum_]);
            }
        }
        catch
        {
            result = -1;
        }

        return result;
    }

    /// <summary>
    /// Reads the Version property again on every call.
    /// </summary>
    private int GetVersionNumber(int partNum_)
    {
        return AssemblyInformation.GetVersionNumber(Version, partNum_);
    }

    /// <summary>
    /// Retrieve the linker timestamp
    /// </summary>
    /// <returns>UTC datetime or null</returns>
    private DateTime? RetrieveLinkerTimestamp()
    {
        // Reads the link time from the PE header of the assembly file. Returns null when the file
        // is unknown or missing, when the stamp is not positive, or when the build is
        // reproducible, since its stamp is then not a time.
        string filePath = this.FullPath;
        // With no path there is no file to open.
        if (string.IsNullOrEmpty(filePath))
        {
            return null;
        }

        System.IO.FileInfo fInfo = null;
        try
        {
            fInfo = new System.IO.FileInfo(filePath);
        }
        catch
        {
        }
        // A missing file, or a path that FileInfo rejects, returns null before any read.
        if (fInfo == null || !fInfo.Exists)
        {
            return null;
        }

        int stampOffset = 0;

        try
        {
            const int advOffset = 0x3C;
            const int peHeaderOffset = 8;

            // Only the first 2048 bytes are examined.
            byte[] bytes = new byte[2048];
            int len = 0;
            // FileShare.ReadWrite allows the read even while another handle has the file open for
            // writing.
            using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                len = stream.Read(bytes, 0, 2048);
            }

            // 0x3C + 8 + 4 = 72, so files of 72 bytes or fewer leave stampOffset at 0, which later
            // gives null.
            if (len > (advOffset + peHeaderOffset + sizeof(int)))
            {
                // Per the PE format, the value at 0x3C is the file offset of the PE signature, and
                // TimeDateStamp lies 8 bytes later, after the signature, machine and section-count
                // fields. The same variable first holds that offset and then the stamp.
                stampOffset = System.BitConverter.ToInt32(bytes, advOffset);
                stampOffset = System.BitConverter.ToInt32(bytes, (stampOffset + peHeaderOffset));
            }

            // A reproducible build stores a content hash in TimeDateStamp instead of a time.
            using (var peStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            using (var peReader = new System.Reflection.PortableExecutable.PEReader(peStream))
            {
                // Any Reproducible entry returns null even though a stamp was already read. If
                // reading the debug directory throws, the catch keeps the stamp read so far.
                foreach (var entry in peReader.ReadDebugDirectory())
                {
                    if (entry.Type == System.Reflection.PortableExecutable.DebugDirectoryEntryType.Reproducible)
                    {
                        return null;
                    }
                }
            }
        }
        catch
        {
        }

        // Zero means no stamp was read. A negative value arises when the top bit of the stored
        // unsigned stamp is set. Both cases give null.
        if (stampOffset <= 0)
        {
            return null;
        }

        // The stamp counts seconds from the Unix epoch, so 3600 gives one hour past that midnight.
        // The resulting DateTime has unspecified kind.
        DateTime utcTime = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(stampOffset);

        return utcTime;
    }

    #endregion
}
