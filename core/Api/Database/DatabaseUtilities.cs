/*
 * Formats values as text for SQL statements: booleans as 0 or 1, numbers with a dot decimal
 * separator, and strings and dates as quoted literals. It also builds file paths below folders
 * supplied by Singleton<FolderManager>. Most formatting helpers serialize on the static ThisLock
 * object, while CheckDate(DateTime), the path builders and the timestamp helpers run without it.
 */
using System;
using System.Globalization;
using System.IO;
using Taldetec.Api.Settings;

namespace Taldetec.Api.Database
{
    public static class DatabaseUtilities
    {
        #region Methoden

        //=====================================================================
        public static int CheckBool(bool value_)
        {
            lock (ThisLock) {
                // false becomes 0, and true becomes 1.
                return (value_ == false) ? 0 : 1;
            }
        } // public static int CheckBool(bool value_)

        //=====================================================================
        public static string CheckFloatGerman(string floatVal_)
        {
            lock (ThisLock) {
                // Null or empty input returns the literal "0.0" without parsing.
                if (string.IsNullOrEmpty(floatVal_)) {
                    return "0.0";
                }

                var nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ",";
                nfi.NumberGroupSeparator = ".";
                nfi.NumberDecimalDigits = 16;
                nfi.NumberGroupSizes = new[] { 3 };

                var tmp = Convert.ToDouble(floatVal_, nfi);
                string foo = tmp.ToString(CultureInfo.InvariantCulture);
                return foo.Replace(",", ".");
            }
        } // public string CheckFloatGerman(string floatVal_)


        //=====================================================================
        public static string CheckFloatEnglish(double dblValue_)
        {
            lock (ThisLock) {
                // The decimal separator is a dot whatever the current culture, so 0.25 becomes
                // "0.25".
                var nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                nfi.NumberGroupSeparator = ",";
                nfi.NumberDecimalDigits = 16;
                nfi.NumberGroupSizes = new[] { 3 };

                var tmp = Convert.ToString(dblValue_, nfi);
                return tmp;
            }
        } // public string CheckFloatEnglish(double dblValue_)

        //=====================================================================
        public static string Escape(string value_, int maxLength_)
        {
            lock (ThisLock) {
                // Null, empty text or a negative maximum gives the unquoted keyword NULL instead
                // of a quoted string.
                if ((string.IsNullOrEmpty(value_) == true) || (maxLength_ < 0)) {
                    return "NULL";
                }

                // The limit applies to the trimmed text before quotes are doubled, so the literal
                // can be longer than maxLength_. For example, "  O'Neil " with 4 is cut to "O'Ne"
                // and returned as 'O''Ne'. A maximum of 0 with non-empty text gives ''.
                value_ = value_.Trim();
                if (value_.Length > maxLength_) {
                    value_ = value_.Substring(0, maxLength_);
                }

                return "'" + value_.Trim().Replace("'", "''") + "'";
            }
        } // public static string Escape(string value_, int maxLength_)

        //=====================================================================
        public static string Escape(string value_, bool doTrim_= true, bool useNull_ = false)
        {
            lock (ThisLock) {
                string retVal;
                // Unlike the length-limited overload, this one returns NULL for null only when
                // useNull_ is set, keeps an empty string as '', and has no length limit.
                if (value_ == null) {
                    retVal = useNull_ ? "NULL" : "''";
                } else {
                    retVal = "'";
                    if (doTrim_ == true) {
                        value_ = value_.Trim();
                    }
                    // Each single quote is doubled, so It's becomes 'It''s'.
                    retVal += value_.Replace("'", "''");
                    retVal += "'";
                }

                return retVal;
            }
        } // public static string Escape(string value_, bool doTrim_= true, bool useNull_ = false)

        //=====================================================================
        public static string EscapeWithoutTrim(string value_, bool useNull_ = false)
        {
            // Keeps leading and trailing blanks; the lock is taken inside Escape.
            return Escape(value_, false, useNull_);
        }


        //=====================================================================
        public static string CheckDateMinValue(DateTime dateTime_)
        {
            lock (ThisLock) {
                // MinValue becomes an empty string; any other value uses the invariant culture's
                // general date and time format.
                if (dateTime_ == DateTime.MinValue) {
                    return string.Empty;
                }

                return dateTime_.ToString(CultureInfo.InvariantCulture);
            }
        } // public static string CheckDateMinValue(DateTime dateTime_)

        public static DateTime CheckDate(object datetimeObj_)
        {
            lock (ThisLock) {
                // Only a boxed DateTime passes through. Null and every other type, including date
                // strings, give MinValue.
                if (datetimeObj_ == null) {
                    return DateTime.MinValue;
                }

                if (datetimeObj_ is DateTime) {
                    return (DateTime)datetimeObj_;
                }

                return DateTime.MinValue;
            }
        } // public static DateTime CheckDate(object datetimeObj_)

        public static string CheckDate(DateTime dtVal_)
        {
            // MinValue becomes the empty literal ''. Other values become a quoted yyyy-MM-dd
            // HH:mm:ss.fff string with millisecond precision, formatted with en-US so the current
            // culture cannot change the separators.
            string retVal = "''";
            if (dtVal_ != DateTime.MinValue) {
                retVal = "'";
                retVal += dtVal_.ToString(@"yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CreateSpecificCulture("en-US"));
                retVal += "'";
            }

            return retVal;
        }

        //=====================================================================
        public static string ConvertDatum(DateTime datetime_)
        {
            lock (ThisLock) {
                // Uses the en-US general date and time pattern; false disables user overrides of
                // that culture.
                var culture = new CultureInfo("en-US", false);
                string retVal = datetime_.ToString(culture.DateTimeFormat);
                return retVal;
            }
        } // public string ConvertDatum(DateTime datetime_)


        //=====================================================================
        public static bool CheckExistingDB(string foldername_)
        {
            // File.Exists looks for files only, so a directory path, null or an empty string gives
            // false.
            if (File.Exists(foldername_) == false) {
                return false;
            } else {
                return true;
            }
        } // public bool CheckExistingDB(string foldername_)

        /// <summary>
        /// The lock object shared by all locked helpers, so only one of them runs at a time.
        /// </summary>
        private static readonly object ThisLock = new object();

        //=====================================================================
        public static string GetDBFolderFault()
        {
            var retVal = Singleton<FolderManager>.Inst.ApplicationFaultPath;
            return retVal;
        } // public string GetDBFolderFault()

        //=====================================================================
        public static string GetDBFolder()
        {
            var retVal = Singleton<FolderManager>.Inst.ApplicationDataPath;
            return retVal;
        } // public string GetDBFolder()

        //=====================================================================
        public static string GetDBSecureFolder()
        {
            var retVal = Singleton<FolderManager>.Inst.InstallationPath;
            return retVal;
        } // public string GetDBSecureFolder()

        //=====================================================================
        public static string GetDBDeviceDataFolder()
        {
            var retVal = Singleton<FolderManager>.Inst.ApplicationPath;
            return retVal;
        } // public string GetDBDeviceDataFolder()

        //=====================================================================
        public static string GetDBFaultFolderWithName(string dbname_, string extension_)
        {
            // dbname_ and extension_ are joined with nothing in between, so the extension must
            // bring its own dot. For example, "Main" with ".dat" gives Main.dat inside the fault
            // folder.
            return Path.Combine(GetDBFolderFault(), dbname_ + extension_);
        } // public string GetDBFaultFolderWithName(string dbname_, string extension_)

        //=====================================================================
        public static string GetDBFaultFolderWithName(string fileNameAndExtension_)
        {
            return Path.Combine(GetDBFolderFault(), fileNameAndExtension_);
        } // public string GetDBFaultFolderWithName(string fileNameAndExtension_)

        //=====================================================================
        public static string GetDBFolderWithName(string dbname_, string extension_)
        {
            return Path.Combine(GetDBFolder(), dbname_ + extension_);
        } // public string GetDBFolderWithName(string dbname_, string extension_)

        //=====================================================================
        public static string GetDBFolderWithName(string fileNameAndExtension_)
        {
            return Path.Combine(GetDBFolder(), fileNameAndExtension_);
        } // public string GetDBFolderWithName(string fileNameAndExtension_)

        //=====================================================================
        public static string GetDBDeviceDataFolderWithName(string dbname_, string extension_)
        {
            return Path.Combine(GetDBDeviceDataFolder(), dbname_ + extension_);
        } // public string GetDBDeviceDataFolderWithName(string dbname_, string extension_)

        //=====================================================================
        public static string GetDBDeviceDataFolderWithName(string fileNameAndExtension_)
        {
            return Path.Combine(GetDBDeviceDataFolder(), fileNameAndExtension_);
        } // public string GetDBDeviceDataFolderWithName(string fileNameAndExtension_)

        //=====================================================================
        public static string GetDBDeviceDataPathName()
        {
            // A fixed file name, Default.data, inside the folder from ApplicationPath.
            return Path.Combine(GetDBDeviceDataFolder(), "Default.data");
        } // public string GetDBDeviceDataPathName()


        //=====================================================================
        public static string DatumUhrzeit()
        {
            DateTime date = DateTime.Now;
            // Components are unpadded and in year-first order, so a month of 3 appears as "3", not
            // "03". Because of this, these strings do not sort in time order.
            string retVal = String.Format("{0}_{1}_{2}_{3}_{4}_{5}",
                date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

            return retVal;
        } // public string DatumUhrzeit()


        //=====================================================================
        public static string GetTempPath()
        {
            // The path is relative to the current working directory, which can differ from the
            // executable's folder.
            string retVal = Path.Combine(Environment.CurrentDirectory, "temp_testData");
            return retVal;
        } // public static string GetTempPath()

        #endregion // Methoden
    } // public static class DatabaseUtilities
} // namespace Taldetec.Api.Database
