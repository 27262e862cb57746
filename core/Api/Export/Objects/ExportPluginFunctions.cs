/*
 * Helpers for export plugins: a lookup of format keys and the collection of version strings for
 * the host application and the REP and XML 1.1 export plugins. Versions come from the assemblies
 * loaded in the current app domain and are packed as two-digit groups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Taldetec.Api.Common.Information;
using Taldetec.Api.Export.BusinessObjects;

namespace Taldetec.Api.Export.Objects
{
    using Exception = System.Exception;
    public static class ExportPluginFunctions
    {
        /// <summary>
        /// Indexes into the array from GetExportVersionsData; its length equals the member count.
        /// </summary>
        public enum VersionDataIndex
        {
            AppName = 0,
            RepVersion,
            Xml11Version
        }

        /// <summary>
        /// Linear scan comparing keys case-sensitively; the list must not be null, and an empty
        /// list gives false.
        /// </summary>
        public static bool IsExportFormatType(string exportTypeKey_, IList<ExportFormat> exportFormats_)
        {
            bool retVal = false;
            foreach(ExportFormat format_ in exportFormats_) {
                if(format_.ExportTypeKey == exportTypeKey_) {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns export plugin data of the app name and version and its export versions
        /// </summary>
        public static string[] GetExportVersionsData()
        {
            // Any slot whose assembly is not found stays null.
            string[] retArray = new string[Enum.GetValues(typeof(VersionDataIndex)).Length];

            try {
                var assemblies_ = AppDomain.CurrentDomain.GetAssemblies();
                string appVersionStr = String.Empty;
                // Order matters: plugin strings use appVersionStr as it stands when the plugin is
                // reached, so a plugin enumerated before the executable gets an empty application
                // part such as "QE020015"; a later matching executable overwrites AppName.
                foreach(var assembly in assemblies_) {
                    AssemblyInformation assemblyInfo = new AssemblyInformation(assembly);

                    var fileName = assemblyInfo.Source.ManifestModule.Name.ToLowerInvariant();
                    if(fileName.Contains(".exe") && !fileName.Contains("vshost")) {
                        retArray[(int)VersionDataIndex.AppName] = assemblyInfo.Name;
                        appVersionStr = ConvertVersionToExport(new int[] { assemblyInfo.MajorNumber, assemblyInfo.MinorNumber, assemblyInfo.BuildNumber });
                        continue;
                    }

                    // export-rep
                    if(assemblyInfo.Name.Equals("Taldetec.Plugins.Export.Rep", StringComparison.OrdinalIgnoreCase)) {
                        var exportVersion_ = ConvertVersionToExport(new int[] { assemblyInfo.MajorNumber, assemblyInfo.MinorNumber, assemblyInfo.BuildNumber });
                        // Application 1.2.3 with plugin 2.0.15 gives "Q010203E020015".
                        retArray[(int)VersionDataIndex.RepVersion] = "Q" + appVersionStr + "E" + exportVersion_;
                        continue;
                    }

                    // export-xml11
                    if(assemblyInfo.Name.Equals("Taldetec.Plugins.Export.Xml", StringComparison.OrdinalIgnoreCase)) {
                        var exportVersion_ = ConvertVersionToExport(new int[] { assemblyInfo.MajorNumber, assemblyInfo.MinorNumber, assemblyInfo.BuildNumber });
                        retArray[(int)VersionDataIndex.Xml11Version] = "Q" + appVersionStr + "E" + exportVersion_;
                        continue;
                    }
                }
            }
            catch(Exception e) {
                // Failures are logged and the partly filled array is still returned.
                Api.Logging.Tracker.WriteToProtocol(System.Reflection.MethodBase.GetCurrentMethod(), e);
            }

            return retArray;
        }

        /// <summary>
        /// Pads each number to at least two digits: {1, 2, 3} gives "010203", while 123 stays "123"
        /// and lengthens the string.
        /// </summary>
        private static string ConvertVersionToExport(int[] versionNums_)
        {
            string retVersionString = String.Empty;

            foreach(var versionNum in versionNums_) {
                retVersionString += String.Format("{0:D2}", versionNum);
            }

            return retVersionString;
        }
    }
}
