/*
 * Keeps an activity protocol text file in the application fault folder and fills it from Tracker
 * events. Initialization moves an existing Protocol.txt to the first free numbered name, opens the
 * file for appending, writes a header and subscribes to Tracker.Protocol and
 * Tracker.ErrorProtocol. Each event becomes tab-separated padded columns, prefixed with a running
 * number and a timestamp, then flushed and echoed to the debug log. SelfTest reports whether
 * opening the file and writing the header succeeded, and Dispose closes the writer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Text;

using Taldetec.Api;
using Taldetec.Api.Logging;
using Taldetec.Api.Settings;
using Logger = Taldetec.Api.Logging.ILogger;
using Msg = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;
using Tracker = Taldetec.Api.Logging.Tracker;

namespace Taldetec.Logging
{
    using Exception = System.Exception;
    public class LoggingManager : Singleton<LoggingManager>, ISingletonInit, IArchitecture, IDisposable
    {
        /// <summary>
        /// Static, so it is shared by all instances; reset to 1 on initialization and incremented
        /// once per written entry.
        /// </summary>
        private static int _id = 0;
        private readonly Logger _log = LoggerFactory.Inst.GetLogger(typeof(LoggingManager));
        private string _filePath = null;
        private CultureInfo _formatProvider;
        private StreamWriter _protocol = null;
        /// <summary>
        /// Becomes true only after the file has been opened during initialization, and is cleared
        /// again if the header cannot be written.
        /// </summary>
        private bool _selfTest = false;

        public LoggingManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        public void InitInstance() { }
        void ISingletonInit.InitInstance()
        {
            _id = 1;
            // Fixed culture used for the header date and for formatting the entry columns.
            _formatProvider = new CultureInfo("de-DE", false);

            string dpath = Taldetec.Api.Singleton<FolderManager>.Inst.ApplicationFaultPath;
            string fname = "Protocol";
            _filePath = Path.Combine(dpath, fname + ".txt");

            if (File.Exists(_filePath))
            {
                int fcounter = 0;
                string newFile;

                // Finds the first unused numbered name, e.g. with Protocol.001 and Protocol.002
                // present the old file becomes Protocol.003.
                do
                {
                    fcounter++;
                    newFile = Path.Combine(dpath, fname + "." + fcounter.ToString("000"));
                }
                while (File.Exists(newFile));

                try
                {
                    // If the move fails, the error is swallowed and the new session appends to the
                    // existing file.
                    File.Move(_filePath, newFile);
                }
                catch {} // igonre
            }

            // FileShare.ReadWrite lets other processes read the protocol while it is held open.
            FileStream stream = File.Open(_filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

            Protocol = new StreamWriter(stream, Encoding.UTF8);
            Protocol.AutoFlush = false; // we flush when neccessary - see WriteProtocol()

            // Set before the header is written so that a header failure can turn it back to false.
            _selfTest = true;
            WriteProtocolHeader();

            // Subscribing only after the writer exists ensures the handlers always have a target.
            Tracker.Protocol        += OnProtocolEntry;
            Tracker.ErrorProtocol   += OnErrorProtocolEntry;
        }

        public string SelfTestErrMsg { get; private set; }
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            // The entry records the calling method and the current self-test result as text.
            ProtocolEventArgs args = new ProtocolEventArgs(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(_selfTest), "");

            OnProtocolEntry(args);
            if (!_selfTest)
            {
                string msg = Msg.ml_string(145, "Unable to use the activity protocol '{1}'!");
                // Format argument 0 is a line break and argument 1 is the protocol path.
                SelfTestErrMsg = string.Format(msg, Environment.NewLine, _filePath);
            }
            return _selfTest;
        }

        public void Dispose()
        {
            try
            {
                _formatProvider = null;

                // Any exception here, including a null writer, is swallowed so disposal never
                // throws.
                Protocol.Close();
                Protocol.Dispose();
                Protocol = null;
            }
            catch 
            { 
                _formatProvider = null;
            }
        }

        /// <summary>
        /// Reopens the file in append mode whenever the writer is null but a path is known; before
        /// initialization the path is null and this returns null.
        /// </summary>
        private StreamWriter Protocol
        {
            get
            {
                if ((_protocol == null) && (!string.IsNullOrEmpty(_filePath)))
                {
                    FileStream stream = File.Open(_filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                    _protocol = new StreamWriter(stream, Encoding.UTF8);
                    _protocol.AutoFlush = false; // we flush when neccessary - see WriteProtocol()
                }

                return _protocol;
            }
            set { _protocol = value; }
        }

        public string FullPath
        {
            // Null until initialization has built the path.
            get { return _filePath; }
        }

        private void WriteProtocolHeader()
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(FolderManager.Inst.ApplicationPath);

                Protocol.WriteLine(string.Format(_formatProvider, @"================================================================================================================================================================"));
                Protocol.WriteLine(string.Format(_formatProvider, "\t\t\t\t\t\t\t{0} - {1} ({2})", info.Name, Properties.Resources.ProtocolTypeName, DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss", _formatProvider)));
                Protocol.WriteLine(string.Format(_formatProvider, @"================================================================================================================================================================"));

                Protocol.WriteLine();
                Protocol.Flush();
            }
            catch { _selfTest = false; }
        }

        private void WriteProtocol(string content_)
        {
            string pattern = "{0:0000}\t{1}\t{2}";

            // Any write failure unsubscribes from Tracker.Protocol, so later normal entries are
            // dropped, while error entries still arrive and retry.
            try 
            { 
                // With _id at 7 the line starts "0007", a tab and the timestamp; the
                // post-increment makes the next entry 8.
                Protocol.WriteLine(pattern, _id++, DateTime.Now, content_);
                Protocol.Flush();
                _log.Debug(content_, null);
            }
            catch { Tracker.Protocol -= OnProtocolEntry; }
        }

        private void OnProtocolEntry(string componentName_, string moduleName_, string methodName_, string msg_)
        {
            string component = string.Empty, module = string.Empty, method = string.Empty, entry = string.Empty;

            // PadRight only widens to a minimum width, e.g. "Core" gains 26 spaces while longer
            // names stay as they are; null or empty values leave the column empty.
            if (!string.IsNullOrEmpty(componentName_))  { try { component = componentName_.PadRight(30); } catch (ArgumentOutOfRangeException) { component = componentName_; } }
            if (!string.IsNullOrEmpty(moduleName_))     { try { module    = moduleName_.PadRight(30); } catch (ArgumentOutOfRangeException) { module    = moduleName_; } }
            if (!string.IsNullOrEmpty(methodName_))     { try { method    = methodName_.PadRight(30); } catch (ArgumentOutOfRangeException) { method    = methodName_; } }
            if (!string.IsNullOrEmpty(msg_))            { try { entry     = msg_.PadRight(50);        } catch (ArgumentOutOfRangeException) { entry     = msg_; } }
            
            string protocol;
            try
            {
                protocol = string.Format( _formatProvider, "{0}\t{1}\t{2}\t{3}", component, module, method, entry );
            }
            catch (Exception)
            {
                // Fallback that joins the columns without culture formatting.
                protocol = component + "\t" + module + "\t" + method + "\t" + entry;
            }
            WriteProtocol(protocol);
        }

        private void OnProtocolEntry(ProtocolEventArgs evArgs_)
        {
            if (null == evArgs_)
                return;
            OnProtocolEntry(evArgs_.ComponentName, evArgs_.ModuleName, evArgs_.MethodName, evArgs_.Message);
        }

        private void OnErrorProtocolEntry(ErrorProtocolEventArgs evArgs_)
        {
            if (null == evArgs_)
                return;
            
            string errMessage = null;
            if (null != evArgs_.Error)
                errMessage = evArgs_.Error.Message;

            // A missing Error yields a null message, which leaves the message column empty.
            OnProtocolEntry(evArgs_.ComponentName, evArgs_.ModuleName, evArgs_.MethodName, errMessage);
        }
    }
}
