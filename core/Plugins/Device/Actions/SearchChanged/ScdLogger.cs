/*
 * Writes the debug and info messages for a search-changed action: start and exit banners, dumps of
 * the compared and read data sets, and a notice about an out-of-range cut-off date. The dump
 * methods are meant to run in order (LogDataDump, then before-swap, then after-swap), so both
 * read-data dumps fall between the opening and closing banners.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdLogger
    {
        public ILogger Log                      { get { return _log;  }        }

        public void LogStart()
        {
            // GetType().Name reports the runtime type, so a subclass shows its own name even
            // though the logger is always the one made for ScdLogger.
            if (_log.IsDebugEnabled)
                _log.DebugFormat("Start {0}------------------", GetType().Name);
        }

        public void LogExit(DefaultExitCondition.EExitCode exitCode_)
        {
            if (_log.IsDebugEnabled)
                _log.DebugFormat("End   {0}, Exit code {1}------------------", GetType().Name, exitCode_);
        }

        public void LogDataDump(DataItemsSet compareWithData_)
        {
            // Unlike LogStart and LogExit, this banner and the dumps are written without an
            // IsDebugEnabled check.
            _log.Debug("************************ Search changed data *********************************");
            compareWithData_.DumpDataToLog(_log, "CompareWithData");
        }

        public void LogDataDumpBeforeSwap(DataItemsSet readData_)
        {
            readData_.DumpDataToLog(_log, "ReadData before swap");
        }

        public void LogDataDumpAfterSwap(DataItemsSet readData_)
        {
            readData_.DumpDataToLog(_log, "ReadData after swap");
            _log.Debug("-------------------------------- Search changed data result -------------------------------------");
        }

        public void LogInfoInvalidCutOffDate(System.DateTime cutOffDate_, System.DateTime deviceDate_)
        {
            if (_log.IsInfoEnabled)
            {
                string format = "CutOffDate '{0}' is outside valid range for the device date '{1}'; the year will be changed to 'EVERY_YEAR'!";
                // ToShortDateString formats both dates with the current culture.
                _log.InfoFormat(format, cutOffDate_.ToShortDateString(), deviceDate_.ToShortDateString());
            }
        }

        public void FlushLog()
        {
            Taldetec.Api.Tools.Utils.FlushLog(_log);
        }

        private readonly ILogger _log           =  LoggerFactory.Inst.GetLogger(typeof(ScdLogger));
    }
}
