/*
 * Static helpers used across the application: powers of ten, culture-aware number formatting and
 * parsing, path splitting, salted MD5 password encoding, reflection lookup of constant names, bit
 * masks, file and directory operations with retries, command-line switch lookup, serial port
 * listing, and WinForms layout and message dialogs. The only shared state is the class logger, the
 * separator strings and the port-name comparer, so each call stands alone. Several helpers build
 * on each other: GetFileName and GetFileExtension rest on GetDirName, Compare rests on
 * EncodeToString, FileCopy and FileMove share one destination rule, and the clearing helpers use
 * CreateDir and FileDelete. Most file helpers log failures and return false rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Core;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Tools
{
    public static class Utils
    {
        /// <summary>
        /// Class logger used by the helpers that catch exceptions, so failures there show up only
        /// in the log.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(Utils));
        /// <summary>
        /// Both separators are kept as strings so they can go straight into Replace, EndsWith and
        /// Contains; on Windows these are backslash and forward slash.
        /// </summary>
        public static readonly string DirSeparator = $"{Path.DirectorySeparatorChar}";
        public static readonly string DirAltSeparator = $"{Path.AltDirectorySeparatorChar}";
        /// <summary>
        /// Sort order for GetKnownComPortNames, built once and reused.
        /// </summary>
        private static readonly IComparer<string> ComportComparer = new StringTrailingNumbersComparer(true);

        // Summary:
        //    fast calculator for tenpower, to x_ must be between [0..9]
        public static int TenPower(byte x_)
        {
            // Exponentiation by squaring: each set bit of x_ multiplies in the matching square of
            // 10. For x_ = 5 (binary 101): x = 10 and y = 100, then y = 10000, then x = 10 * 10000
            // = 100000. The upper bound keeps the result within int.
            if(x_ > 9)
            {
                throw new TaldetecExponentNotInRange09Exception();
            }
            int x = 1, y = 10;
            while(x_ > 0)
            {
                if((x_ & 1) != 0)
                {
                    x *= y;
                }
                y *= y;
                x_ >>= 1;
            }
            return x;
        }

        // Summary:
        //    fast calculator for 10^x, x must be between in 0..9
        public static int TenPower(int x_)
        {
            // Only negatives are rejected here; values above 9 are rejected by the byte overload
            // after the cast.
            if(x_ < 0)
            {
                throw new TaldetecExponentNotInRange09Exception();
            }
            return TenPower((byte)x_);
        }

        // Summary:
        //    fast calculator for 10^x. x can be 0, positive or negative but between -9..+9. If it's
        //    negative to Utils.Tenpower() x_ is inversed to a positive value and useDivision is set true.
        public static int TenPower(int x_, out bool useDivision_)
        {
            // For x_ = -3 the result is 1000 with useDivision_ true, so the caller divides by 1000
            // instead of multiplying; -10 or below fails in the byte overload.
            useDivision_ = false;
            if(x_ < 0)
            {
                useDivision_ = true;
                x_ = -x_;
            }
            return TenPower((byte)x_);
        }

        public static string FillWithLeadingNull(string value_, int digitPlaces_)
        {
            // Pads only when the target is longer than the text and below 30; otherwise the text
            // comes back unchanged. For "7" with 3 the result is "007", and a zero or negative
            // count returns the input as it is.
            if(value_ == null) 
            { 
                throw new ArgumentNullException("value_");
            }
            string ret = value_;
            if(digitPlaces_ > value_.Length && digitPlaces_ < 30)
            {
                ret = value_.PadLeft(digitPlaces_, '0');
            }
            return ret;
        }

        public static NumberFormatInfo GetCurrentFormatProvider()
        {
            // Returns a clone of the UI culture's number format, so callers such as FormatDouble
            // can change NumberDecimalDigits without altering the culture itself. If that clone
            // throws, the regular culture is cloned instead, and a failure there propagates.
            var culture = Thread.CurrentThread.CurrentUICulture;
            NumberFormatInfo nfi;
            try
            {
                nfi = (NumberFormatInfo)culture.NumberFormat.Clone();
            }
            catch(System.Exception ex)
            {
                _log.ErrorFormat("Cannot Clone NumberFormat, {0}", ex);
                culture = Thread.CurrentThread.CurrentCulture;
                nfi = (NumberFormatInfo)culture.NumberFormat.Clone();
            }
            return nfi;
        }

        public static string FormatDouble(double value_, int decimalPlaces_, NumberFormatInfo numFmtInfo_)
        {
            // Returns an empty string when no format info is given.
            string ret = "";
            if(numFmtInfo_ != null)
            {
                // A count from 0 to 20 builds a custom pattern with that many zero digits: 2 gives
                // "0.00", so 3.14159 becomes "3.14". NumberDecimalDigits is written into the
                // caller's numFmtInfo_ object.
                if(decimalPlaces_ >= 0 && decimalPlaces_ <= 20)
                {
                    numFmtInfo_.NumberDecimalDigits = decimalPlaces_;
                    var formatStr3 = string.Empty;
                    for(var i = 0; i < decimalPlaces_; i++)
                    {
                        formatStr3 += "0";
                    }
                    var formatString = string.Format("0{0}{1}", ".", formatStr3);
                    ret = value_.ToString(formatString, numFmtInfo_);
                    // Any '.' still in the text is swapped for the format's own decimal separator,
                    // such as ','.
                    if(@"." != numFmtInfo_.NumberDecimalSeparator)
                    {
                        ret = ret.Replace(@".", numFmtInfo_.NumberDecimalSeparator);
                    }
                }
                else
                {
                    // Outside 0..20 the value is written in the UI culture's default form. A
                    // negative count such as -5 becomes a minimum width of 5 padded with leading
                    // zeros, while a count above 20 gives a negative width and no padding.
                    ret = value_.ToString(Thread.CurrentThread.CurrentUICulture);
                    ret = FillWithLeadingNull(ret, -1 * decimalPlaces_);
                }
            }
            return (ret);
        }

        public static string FormatDouble(this double value_, int decimalPlaces_)
        {
            // Each call gets a fresh clone, so the decimal digits that FormatDouble sets never
            // carry over between calls.
            NumberFormatInfo numFmtInfo = GetCurrentFormatProvider();
            var ret = FormatDouble(value_, decimalPlaces_, numFmtInfo);
            return ret;
        }

        public static double ParseDouble(string value_)
        {
            NumberFormatInfo fmtInfo = GetCurrentFormatProvider();
            double ret;
            if(fmtInfo != null)
            {
                // Every '.' is replaced by the culture's currency decimal separator before parsing
                // with that culture, so "1.5" also parses where that separator is ','.
                value_ = value_.Replace(@".", fmtInfo.CurrencyDecimalSeparator);
                ret = double.Parse(value_, fmtInfo);
            }
            else
            {
                ret = double.Parse(value_);
            }
            return ret;
        }

        public static void TraceException(string who_, System.Exception ex_)
        {
            // Trace.Fail passes the message to the trace listeners as a failure; the full
            // exception text is then written and flushed, and the calling thread pauses for 10 ms.
            Trace.Fail(ex_.Message);
            Trace.WriteLine($"{who_}: exception happend {ex_}");
            Trace.Flush();
            System.Threading.Thread.Sleep(10);
        }
        public static string NormalizeFilePath(string fullFilePath_, bool treatAsDir_ = false)
        {
            // A null or whitespace path gives an empty string rather than an exception.
            if(string.IsNullOrWhiteSpace(fullFilePath_))
            {
                return string.Empty;
            }
            // Trims the path, turns alternate separators into the primary one and upper-cases
            // everything before the first colon, so " c:/data/a.txt " becomes "C:\data\a.txt" on
            // Windows. A colon at index 0 is left alone.
            var result = fullFilePath_.Trim().Replace(DirAltSeparator, DirSeparator);
            var iDosDeviceSep = result.IndexOf(':');
            if(iDosDeviceSep > 0)
            {
                var prefix = result.Substring(0, iDosDeviceSep);
                var remainder = result.Substring(iDosDeviceSep + 1);
                prefix = prefix.ToUpperInvariant();
                result = prefix + ":" + remainder;
            }
            // With treatAsDir_ a single trailing separator is ensured, e.g. "C:\data" becomes
            // "C:\data\".
            if(treatAsDir_ && !result.EndsWith(DirSeparator))
            {
                result += DirSeparator;
            }
            return result;
        }
        public static string GetDirName(string fullFilePath_)
        {
            // Returns the directory part with a trailing separator: "C:\data\a.txt" gives
            // "C:\data\". A path with no separator, or one that already ends in a separator, gives
            // an empty string, which GetFileName reads as having no directory part.
            if(string.IsNullOrWhiteSpace(fullFilePath_))
            {
                return string.Empty;
            }
            var result = string.Empty;
            if(fullFilePath_.Contains(DirSeparator) || fullFilePath_.Contains(DirAltSeparator))
            {
                if(!fullFilePath_.EndsWith(DirSeparator) && !fullFilePath_.EndsWith(DirAltSeparator))
                {
                    result = Path.GetDirectoryName(fullFilePath_);
                    // Path.GetDirectoryName gives null for a root path, and the root itself is
                    // used in that case.
                    if(result == null)
                    {
                        result = Path.GetPathRoot(fullFilePath_);
                    }
                    Debug.Assert(result != null, "result != null");
                    if(!result.EndsWith(DirSeparator))
                    {
                        result += DirSeparator;
                    }
                }
            }
            // Any remaining alternate separators become the primary one.
            result = result.Replace(DirAltSeparator, DirSeparator);
            return result;
        }

        public static string GetFileName(string fullFilePath_, bool withoutExtension_ = false, bool withoutAll_ = false)
        {
            if(string.IsNullOrWhiteSpace(fullFilePath_))
            {
                return string.Empty;
            }
            string result;
            // When GetDirName finds no directory part, the whole input is taken as the name, so a
            // path ending in a separator comes back unchanged.
            var dir = GetDirName(fullFilePath_);
            if(string.IsNullOrEmpty(dir))
            {
                result = fullFilePath_;
            }
            else
            {
                result = Path.GetFileName(fullFilePath_);
            }
            if(withoutExtension_)
            {
                int extPos;
                // withoutAll_ cuts at the first dot, otherwise the cut is at the last dot:
                // "a.tar.gz" gives "a" or "a.tar".
                if(withoutAll_)
                {
                    extPos = result.IndexOf('.');
                }
                else
                {
                    extPos = result.LastIndexOf('.');
                }
                if(extPos > 0)
                {
                    result = result.Substring(0, extPos);
                }
                else if(extPos == 0)
                {
                    result = string.Empty;
                }
            }
            return result;
        }
        public static string GetFileExtension(string fullFilePath_, bool onlyLast_ = true)
        {
            // Works on the name from GetFileName, so dots in folder names of an ordinary path are
            // never read as an extension.
            var fileName = GetFileName(fullFilePath_, false);
            if(string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            var result = string.Empty;
            int extPos;
            if(onlyLast_)
            {
                extPos = fileName.LastIndexOf('.');
            }
            else
            {
                extPos = fileName.IndexOf('.');
            }
            // The result keeps its dot: "a.tar.gz" gives ".gz", or ".tar.gz" when onlyLast_ is
            // false; a name without a dot gives an empty string.
            if(extPos >= 0)
            {
                result = fileName.Substring(extPos);
            }
            return result;
        }

        // Summary:
        //    encodes a password string into an encoded byte array or an equivalent string.
        public static byte[] EncodeToBytes(string str2Encode_, byte[] saltBytes_)
        {
            // The text is encoded as UTF-8 before hashing, so the same password gives the same
            // bytes under every culture.
            if(str2Encode_ == null)
            { 
                throw new ArgumentNullException("str2Encode_");
            }
            var traceBytes = Encoding.UTF8.GetBytes(str2Encode_);
            return EncodeToBytes(traceBytes, saltBytes_);
        }

        public static string EncodeToString(string str2Encode_, byte[] saltBytes_)
        {
            Byte[] encodedBytes = EncodeToBytes(str2Encode_, saltBytes_);
            var result = string.Empty;
            if(encodedBytes != null && encodedBytes.Length != 0)
            {
                // The first digest byte is raised by 2 unless that would pass 255. Stored strings
                // depend on this exact step, so Compare can only match values made by this method
                // with the same salt.
                if(encodedBytes[0] < 253)
                {
                    encodedBytes[0] += 2;
                }
                result = Convert.ToBase64String(encodedBytes);
                // Base64 padding is stripped: a 16-byte MD5 digest gives 24 characters ending in
                // "==", which leaves 22.
                while(result.Length > 0 && result[result.Length - 1] == '=')
                {
                    result = result.Substring(0, result.Length - 1);
                }
            }
            return result;
        }
        public static byte[] EncodeToBytes(byte[] plainTextBytes_, byte[] saltBytes_)
        {
            if(plainTextBytes_ == null)
            { 
                throw new ArgumentNullException("plainTextBytes_");
            }
            // A null salt becomes a single zero byte, which leaves the XOR step below without
            // effect.
            if(saltBytes_ == null)
            {
                saltBytes_ = new byte[] { 0x00 };
            }
            MD5CryptoServiceProvider crypto = new MD5CryptoServiceProvider();
            byte[] cryptoBytes = new byte[plainTextBytes_.Length + saltBytes_.Length];

            // Each text byte is XORed with the first salt byte only, and then the whole salt is
            // appended. Text {0x41} with salt {0x05, 0x06} gives the buffer {0x44, 0x05, 0x06},
            // which is then hashed. A salt must therefore hold at least one byte whenever the text
            // is non-empty.
            for(int i = 0; i < plainTextBytes_.Length; i++)
            {
                cryptoBytes[i] = (byte)(plainTextBytes_[i] ^ saltBytes_[0]);
            }
            for(int i = 0; i < saltBytes_.Length; i++)
            {
                cryptoBytes[plainTextBytes_.Length + i] = saltBytes_[i];
            }
            // MD5 always yields 16 bytes, whatever the input length.
            byte[] encodedBytes = crypto.ComputeHash(cryptoBytes);
            return encodedBytes;
        }

        // Summary:
        //    returns true in case of originalPassword_ is the same like storedPassword_ otherwise false
        public static bool Compare(string originalPassword_, string storedPassword_, byte[] saltBytes_)
        {
            // Encodes the candidate with the same salt and compares the two strings exactly and
            // case-sensitively; a null candidate throws from EncodeToBytes.
            string encodedString = EncodeToString(originalPassword_, saltBytes_);
            return (encodedString == storedPassword_);
        }

        public static string GetConstName(Type classType_, int value_)
        {
            var ret = string.Empty;
            // GetFields() returns public fields but not static ones declared on base classes,
            // which is why base types are searched by recursion below. Only public static int
            // fields are tested, constants included, and GetValue(null) reads them without an
            // instance.
            FieldInfo[] fields = classType_.GetFields();
            foreach(FieldInfo fi in fields)
            {
                if(fi.FieldType == typeof(int))
                {
                    if(fi.IsPublic && fi.IsStatic)
                    {
                        // When two constants share a value, the first in reflection order wins.
                        if(value_ == (int)fi.GetValue(null))
                        {
                            ret = fi.Name;
                            break;
                        }
                    }
                }
            }
            // Base classes are tried one after another up to object, and if nothing is found the
            // value is returned in quotes. With ActionDataDefinitions, 3 gives "DATA_STRING" and 7
            // gives "'7'".
            if(ret == string.Empty)
            {
                if(classType_.BaseType != null)
                {
                    ret = GetConstName(classType_.BaseType, value_);
                }
            }
            if(ret == string.Empty)
            {
                ret = string.Format("'{0}'", value_);
            }
            return ret;
        }

        public static int GetStartOfMonth(int monthNum_)
        {
            // Every month starts on day 1.
            return 1;
        }
        public static int GetEndOfMonth(int monthNum_)
        {
            // Year 1 is not a leap year, so February gives 28; a month outside 1..12 gives 30.
            var ret = 30;
            if(monthNum_ >= 1 && monthNum_ <= 12)
            {
                ret = DateTime.DaysInMonth(1, monthNum_);
            }
            return ret;
        }

        public static int SetBit(int bits_, int bitMask_, bool set_)
        {
            // The masked bits are cleared first, so the same call can both set and reset them:
            // bits 0b1010 with mask 0b0110 give 0b1000 when set_ is false and 0b1110 when it is
            // true.
            bits_ &= ~bitMask_;
            if(set_)
            {
                bits_ |= bitMask_;
            }
            return bits_;
        }

        public static void CheckBitConsistents(DataItem item_, DataItemsSet deviceItems_)
        {
            // Only value items that belong to an owner item are checked; any other item passes
            // without a check.
            var valueItem = item_ as DataItemValueBase;
            if(valueItem != null)
            {
                var itemOwner = valueItem.Owner;
                if(itemOwner != null)
                {
                    // The owner must be found in the set by its Id, or a ConstraintException is
                    // thrown.
                    var refItem = deviceItems_.Find(itemOwner.Id);
                    if(refItem == null)
                    {
                        throw new ConstraintException("Wish to write bit without bits container");
                    }
                    // The item found must be the very same owner instance; the object casts force
                    // a reference comparison even if the item types overload ==.
                    if((object)refItem != (object)itemOwner)
                    {
                        throw new ConstraintException("Bits Owner is not equal to the bits container for write");
                    }
                    // A modified bit value requires that its owner is marked modified as well.
                    if(valueItem.Modified)
                    {
                        if(!itemOwner.Modified)
                        {
                            throw new ConstraintException("Modified bits state must have Bits Owner mofified state too");
                        }
                    }
                }
            }
        }

        public static void DebugShowErrorArgs(ILogger log_, object sender_, Core.ErrorEventArgs evArgs_)
        {
            // The text comes from EnumData unless an exception is attached; in that case the
            // exception message replaces it, and each value in the exception's Data is appended
            // after "; ".
            var msg = "";
            if(evArgs_.EnumData != null)
            {
                msg = evArgs_.EnumData.ToString();
            }
            System.Exception iex = evArgs_.ExceptionReason;
            if(iex != null)
            {
                msg = evArgs_.ExceptionReason.Message;
                foreach(DictionaryEntry d in iex.Data)
                {
                    msg += "; " + d.Value;
                }
            }
            log_.DebugFormat("Error args:{0}", msg);
        }

        public static void FlushLog(ILogger logger_)
        {
            // Flushing is passed on to the shared logger factory.
            LoggerFactory.Inst.FlushLog(logger_);
        }

        public static bool IsComPortPresent(string portName_)
        {
            if(string.IsNullOrWhiteSpace(portName_))
            {
                return false;
            }
            // Trimmed names are matched against the current port list, ignoring case, so " com3"
            // finds "COM3".
            var isPresent = GetKnownComPortNames().Contains(portName_.Trim(), StringComparer.CurrentCultureIgnoreCase);
            return isPresent;
        }

        public static List<string> GetKnownComPortNames()
        {
            List<string> portNames = null;
            try
            {
                // Port names come from the system and are sorted with ComportComparer. Any
                // exception is logged and an empty list is returned, so callers never receive
                // null.
                portNames = SerialPort.GetPortNames().ToList();
                portNames.Sort(ComportComparer);
            }
            catch(System.Exception ex)
            {
                _log.Error(@"GetKnownComPortNames", ex);
            }
            if(portNames == null)
            {
                portNames = new List<string>();
            }
            return portNames;
        }

        public static Control GetFocusedChildCtrl(Control ctrl_)
        {
            // Only direct children are checked, and only buttons and text boxes. The first focused
            // one is returned, or null if none is focused, which is also the result when focus
            // sits inside a nested container.
            Control ret = null;
            foreach(Control childCtrl in ctrl_.Controls)
            {
                var btn = childCtrl as ButtonBase;
                if(btn != null)
                {
                    if(btn.Focused)
                    {
                        ret = childCtrl;
                        break;
                    }
                    continue;
                }
                var tb = childCtrl as TextBoxBase;
                if(tb != null)
                {
                    if(tb.Focused)
                    {
                        ret = childCtrl;
                        break;
                    }
                }
            }
            return ret;
        }

        public static string ByteArray2HexStr(byte[] buf_, int returnLen_ = 0)
        {
            // Null or empty input gives an empty string.
            if(buf_ == null || buf_.Length <= 0)
            {
                return string.Empty;
            }
            // A negative or oversized length means the whole buffer, and the output is capped at
            // 256 bytes, each written as two hex digits and a space. "..." is appended whenever
            // the number of bytes written differs from returnLen_: 300 bytes with -1 give 256
            // pairs followed by "...", while 3 bytes with 3 give "0A 0B 0C " with nothing after.
            var maxRetLen = returnLen_;
            if(maxRetLen < 0 || maxRetLen > buf_.Length)
            {
                maxRetLen = buf_.Length;
            }
            var strBuilder = new StringBuilder();
            var actRetLen = Math.Min(maxRetLen, 256);
            for(var i = 0; i < actRetLen; i++)
            {
                var intVal = buf_[i];
                strBuilder.AppendFormat("{0:X2} ", intVal);
            }
            if(actRetLen != returnLen_)
            {
                strBuilder.AppendFormat("...");
            }
            return strBuilder.ToString();
        }

        private static string GetDestinationPathNameAndCreateDir(string srcPathName_, string dstPathName_)
        {
            // A trailing separator marks the destination as a directory: the separator is
            // stripped, the directory is created if missing, and the source file name is appended,
            // so "out\" with "a\b.txt" gives "out\b.txt".
            var appendSrcFileName = false;
            if(dstPathName_.EndsWith(DirSeparator) || dstPathName_.EndsWith(DirAltSeparator))
            {
                appendSrcFileName = true;
                dstPathName_ = dstPathName_.Substring(0, dstPathName_.Length - 1);
            }
            // An existing directory is also treated as a target folder, even without a trailing
            // separator. Otherwise the destination is a file path, and only its parent directory
            // is created.
            if(Directory.Exists(dstPathName_))
            {
                appendSrcFileName = true;
            }
            else if(appendSrcFileName)
            {
                Directory.CreateDirectory(dstPathName_);
            }
            if(appendSrcFileName)
            {
                var fName = Path.GetFileName(srcPathName_);
                dstPathName_ = Path.Combine(dstPathName_, fName??string.Empty);
            }
            else
            {
                var dstFName = Path.GetDirectoryName(dstPathName_);
                if(dstFName != null && !Directory.Exists(dstFName))
                {
                    Directory.CreateDirectory(dstFName);
                }
            }
            return dstPathName_;
        }

        public static bool FileCopy(string srcPathName_, string dstPathName_, bool overWrite_ = false)
        {
            // Any failure is logged and returns false; this includes an existing target when
            // overWrite_ is false.
            try
            {
                dstPathName_ = GetDestinationPathNameAndCreateDir(srcPathName_, dstPathName_);
                File.Copy(srcPathName_, dstPathName_, overWrite_);
                return true;
            }
            catch(System.Exception ex)
            {
                _log.ErrorFormat("Cannot copy src={0}, dst={1}, {2}", srcPathName_, dstPathName_, ex);
            }
            return false;
        }

        public static bool FileMove(string srcPathName_, string dstPathName_, bool overWrite_ = false)
        {
            try
            {
                dstPathName_ = GetDestinationPathNameAndCreateDir(srcPathName_, dstPathName_);
                // The move is a copy followed by a delete, so a failed delete leaves the file in
                // both places and the method returns false.
                File.Copy(srcPathName_, dstPathName_, overWrite_);
                return FileDelete(srcPathName_);
            }
            catch(IOException ioex)
            {
                _log.ErrorFormat("FileMove {0}->{1} failed: {2}", srcPathName_, dstPathName_, ioex.Message);
            }
            catch(System.Exception ex)
            {
                _log.ErrorFormat("FileMove {0}->{1} failed: {2}", srcPathName_, dstPathName_, ex);
            }
            return false;
        }

        public static bool FileDelete(string fileName_)
        {
            // An empty name gives false; a file that is already gone counts as deleted.
            if(string.IsNullOrWhiteSpace(fileName_))
            {
                return false;
            }
            // Up to 10 attempts, with a short sleep after each failure. The forced collection and
            // the wait for finalizers give unreachable objects that still hold the file a chance
            // to release it before the next try.
            for(var i = 0; i < 10; i++)
            {
                if(!File.Exists(fileName_))
                {
                    return true;
                }
                try 
                {
                    File.Delete(fileName_);
                    break;
                }
                catch(IOException ioex)
                {
                    _log.ErrorFormat("FileDelete {0} failed for {1}. time: {2}", fileName_, (i + 1), ioex.Message);
                    System.Threading.Thread.Sleep(10);
                }
                catch(System.Exception ex)
                {
                    _log.ErrorFormat("FileDelete {0} failed for {1}. time: {2}", fileName_, (i + 1), ex.Message);
                    System.Threading.Thread.Sleep(50);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // The result is whether the file still exists, not whether a Delete call succeeded.
            return (!File.Exists(fileName_));
        }

        public static bool DeleteDir(string dirName_, bool subdir_ = true)
        {
            if(string.IsNullOrWhiteSpace(dirName_))
            {
                return false;
            }
            // Same retry scheme as FileDelete, with 3 attempts. subdir_ true removes the contents
            // recursively, while false fails on a directory that is not empty.
            for(var i = 0; i < 3; i++)
            {
                if(!Directory.Exists(dirName_))
                {
                    return true;
                }
                try
                {
                    Directory.Delete(dirName_, subdir_);
                    break;
                }
                catch(IOException ioex)
                {
                    _log.ErrorFormat("DeleteDir {0} failed: {1}", dirName_, ioex.Message);
                    System.Threading.Thread.Sleep(10);
                }
                catch(System.Exception ex)
                {
                    _log.ErrorFormat("DeleteDir {0} failed: {1}", dirName_, ex.Message);
                    System.Threading.Thread.Sleep(50);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return (!Directory.Exists(dirName_));
        }
        public static bool CreateDir(string dirName_)
        {
            if(string.IsNullOrWhiteSpace(dirName_))
            {
                _log.WarnFormat(@"CreateDir '{0}' failed: no name given", dirName_ ?? string.Empty);
                return false;
            }
            // The result is whether the directory exists afterwards, so an existing directory
            // gives true, and so does an exception if the directory is there anyway.
            bool bRet = Directory.Exists(dirName_);
            try
            {
                if(!bRet)
                {
                    Directory.CreateDirectory(dirName_);
                    bRet = Directory.Exists(dirName_);
                }
            }
            catch(IOException ioex)
            {
                _log.ErrorFormat(@"CreateDir {0} failed: {1}", dirName_, ioex.Message);
                bRet = Directory.Exists(dirName_);
            }
            catch(System.Exception ex)
            {
                _log.ErrorFormat(@"CreateDir {0} failed: {1}", dirName_, ex.Message);
                bRet = Directory.Exists(dirName_);
            }
            return bRet;
        }

        public static void ClearDbDataDir(string dirName_)
        {
            // A missing directory is only created, since there is nothing to clear. Otherwise only
            // *.data files at the top level are deleted, each with FileDelete's retries, and
            // failed deletes are not reported.
            if(!Directory.Exists(dirName_))
            {
                CreateDir(dirName_);
                return;
            }

            // clear all *.data files
            var files = Directory.GetFiles(dirName_, @"*.data");
            foreach(var file in files)
            {
                FileDelete(file);
            }
        }

        public static void ClearDbDataDirWithExclude(string dirName_, string excludeFilename_)
        {
            if(!Directory.Exists(dirName_))
            {
                CreateDir(dirName_);
                return;
            }

            // A null exclusion becomes empty and matches no file; the comparison is on the bare
            // file name and ignores case.
            excludeFilename_ = excludeFilename_ ?? string.Empty;
            // clear all *.data files
            var files = Directory.GetFiles(dirName_, @"*.data");
            foreach(var file in files)
            {
                var fName = Path.GetFileName(file);
                if(fName.Equals(excludeFilename_, StringComparison.CurrentCultureIgnoreCase))
                {
                    continue;
                }
                FileDelete(file);
            }
        }

        public static bool GetCommandLineArg(string searchName_, out  string paramName_, out string strValue_)
        {
            // Both outputs stay null unless a match is found.
            strValue_ = null;
            paramName_ = null;
            if(string.IsNullOrEmpty(searchName_))
            {
                return false;
            }
            var bFound = false;
            var allCmdLineArgs = Environment.GetCommandLineArgs();
            // Arguments are scanned from last to first, so a later switch overrides an earlier
            // one. Only the "--name" and "/name" forms count, and the name is matched as a
            // case-insensitive prefix: searching "log" also matches "--logfile=x", which is
            // reported as "logfile".
            foreach(var cmdLineArgStr in Enumerable.Reverse(allCmdLineArgs))
            {
                if(!cmdLineArgStr.StartsWith("--") && !cmdLineArgStr.StartsWith("/"))
                {
                    continue;
                }
                string argInfoStr;
                if(cmdLineArgStr.StartsWith("--"))
                {
                    argInfoStr = cmdLineArgStr.Substring(2);
                }
                else
                {
                    argInfoStr = cmdLineArgStr.Substring(1);
                }
                if(!argInfoStr.StartsWith(searchName_, true, CultureInfo.InvariantCulture))
                {
                    continue;
                }
                bFound = true;
                strValue_ = string.Empty;
                // The text after the first '=' is the value, trimmed: "/port=COM3" gives the name
                // "port" and the value "COM3". A switch without '=' is still found, with an empty
                // value.
                var iPos = argInfoStr.IndexOf('=');
                if(iPos > 0)
                {
                    paramName_ = argInfoStr.Substring(0, iPos).Trim();
                    strValue_ = argInfoStr.Substring(iPos + 1).Trim();
                }
                else
                {
                    paramName_ = argInfoStr.Trim();
                }
                break;
            }
            return bFound;
        }

        public static bool GetCommandLineArg(string searchName_, out string strValue_)
        {
            // Same search, with the matched name thrown away.
            string paramName;
            return GetCommandLineArg(searchName_, out paramName, out strValue_);
        }

        public static bool CommandLineArgExists(string searchName_)
        {
            // True when the switch is present, with or without a value.
            string strValue, paramName;
            return GetCommandLineArg(searchName_, out paramName, out strValue);
        }

        public static bool ShowDlgForDbStartProblem(string msgFmt_, string msgTitle_ = null, string dbName_ = null, bool isQuestion_ = true)
        {
            // In the message, {0} is a line break, {1} and {2} are the Yes and No texts, and {3}
            // is the database name.
            if(string.IsNullOrEmpty(msgTitle_))
            {
                msgTitle_ = OemSettings.ProductNameShort;
            }
            if(string.IsNullOrEmpty(msgFmt_))
            {
                msgFmt_ = MultiLangBase<ml>.ml_string(127, @"The database '{3}' has an unsupported format.{0}  Shall it be restored to default values ({1}) or{0}  shall the program been exited ({2})?");
            }
            if(string.IsNullOrEmpty(dbName_))
            {
                // Without a database name, every form of the {3} placeholder is removed together
                // with its quotes and following space, so no empty quotes appear.
                dbName_ = string.Empty;
                msgFmt_ = msgFmt_.Replace("'{3}' ", string.Empty).Replace("{3} ", string.Empty).Replace("'{3}'", string.Empty).Replace("{3}", string.Empty);
            }
            else
            {
                // Only the bare name, without folder or extension, is shown.
                dbName_ = Path.GetFileNameWithoutExtension(dbName_);
            }

            // The '&' mnemonic markers are stripped from the button texts so they read plainly
            // inside the message.
            var tmpYesText = CommonTexts.Yes.Replace(@"&", string.Empty);
            var tmpNoText = CommonTexts.No.Replace(@"&", string.Empty);

            var tmpMsg = string.Format(msgFmt_, Environment.NewLine, tmpYesText, tmpNoText, dbName_);

            DialogResult dlgRes;
            if(isQuestion_)
            {
                // A question defaults to the No button; otherwise a single OK box is shown. The
                // method returns true for Yes or OK.
                dlgRes = TaldetecMsgBox.Show(tmpMsg, msgTitle_, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                dlgRes = TaldetecMsgBox.Show(tmpMsg, msgTitle_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if(dlgRes == DialogResult.Yes || dlgRes == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public static void CenterControls(int width_, Control ctrl1_, Control ctrl2_)
        {
            // The free width is split into three equal gaps around the two controls: width 300
            // with control widths 80 and 100 gives gaps of 40, so the controls start at 40 and
            // 160. Only horizontal positions change.
            var fillWidth = (width_ - ctrl1_.Width - ctrl2_.Width) / 3;
            ctrl1_.Left = fillWidth;
            ctrl2_.Left = ctrl1_.Right + fillWidth;
        }

        public static void CenterControl(Control child_, Control parent_ = null)
        {
            if(child_ == null)
            {
                return;
            }
            var parent = parent_ ?? child_.Parent;
            if(parent == null)
            {
                return;
            }
            // Each axis moves only when the child is smaller than the parent, so an oversized
            // child keeps its position on that axis.
            var left = (parent.Width - child_.Width) / 2;
            if(left > 0)
            {
                child_.Left = left;
            }
            var top = (parent.Height - child_.Height) / 2;
            if(top > 0)
            {
                child_.Top = top;
            }
        }

        public static bool DoesFormTypeExist(Type type_, Form[] mdiChildren_)
        {
            if(mdiChildren_ == null)
            {
                return false;
            }
            var bIsPresent = false;
            foreach(var mdiChild in mdiChildren_)
            {
                // Exact runtime types are compared, so a form of a derived class does not count.
                if(mdiChild.GetType() == type_)
                {
                    bIsPresent = true;
                    break;
                }
            }
            return bIsPresent;
        }

        public static DialogResult ChkChangedDataAndAskUserToDiscard(DeviceDataItemsSet items_, string actionMsg_)
        {
            // Returns None when there is nothing to check or no item has changed, so callers can
            // tell a question that was never asked from a No answer.
            if(items_ == null)
            {
                return DialogResult.None;
            }
            var ret = DialogResult.None;

            var changedValuesList = items_.GetChangedValueItems(true);
            if(changedValuesList.Count <= 0)
            {
                return DialogResult.None;
            }

            var message = MultiLangBase<ml>.ml_string(558, @"There are changes in the data that have not been configured.");
            if(!string.IsNullOrWhiteSpace(actionMsg_))
            {
                message += Environment.NewLine;
                message += actionMsg_;
            }
            message += Environment.NewLine;
            message += Environment.NewLine;
            var tmpStr = MultiLangBase<ml>.ml_string(15039, @"Changed values:");
            tmpStr += Environment.NewLine;
            // The list of changed items goes only to the debug log; the user sees the general
            // message and the question.
            foreach(var valueItem in changedValuesList)
            {
                tmpStr += string.Format(@"  '{0}': initVal={1}, val={2}", valueItem.GetType().Name, valueItem.InitValue, valueItem.Value);
                tmpStr += Environment.NewLine;
            }
            _log.DebugFormat(@"  '{0}', {1}", actionMsg_, tmpStr);

            message += MultiLangBase<ml>.ml_string(563, @"Are you sure you want to discard the changes?");
            // No is the default button, so pressing Enter keeps the changes; the method returns
            // Yes or No.
            ret = TaldetecMsgBox.Show(message, OemSettings.ProductNameShort, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if(ret == DialogResult.Yes)
            {
                _log.Debug(@"Änderungen sollen verworfen werden");
            }
            return ret;
        }

        public static int CompareByteArrays(byte[] that_, byte[] other_)
        {
            // Null sorts before any array, and two nulls are equal.
            if(that_ == null && other_ == null)
            {
                return 0;
            }
            if(that_ == null)
            {
                return -1;
            }
            if(other_ == null)
            {
                return 1;
            }
            // Arrays of different length are ordered by length alone, and the length difference is
            // returned: {9} against {1, 2} gives -1. Arrays of equal length return the comparison
            // of the first differing byte, or 0 if none differs.
            var lenDiff = that_.Length - other_.Length;
            if(lenDiff == 0)
            {
                for(var i = 0; i < that_.Length; i++)
                {
                    lenDiff = that_[i].CompareTo(other_[i]);
                    if(lenDiff != 0)
                    {
                        break;
                    }
                }
            }

            return lenDiff;
        }
        public static int CompareTo(this byte[] that_, byte[] other_)
        {
            // As an extension method this can be called as array.CompareTo(other), since arrays
            // have no instance method of that name.
            return CompareByteArrays(that_, other_);
        }
    }
}
