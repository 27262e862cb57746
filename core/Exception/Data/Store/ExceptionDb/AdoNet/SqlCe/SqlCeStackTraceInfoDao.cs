/*
 * Stores and reads stack trace entries (line number, file, module and method name) in the
 * StacktraceInfo table, each linked to an exception log by its excId. InsertStackTraceInfo turns
 * one StackTraceInfo into an INSERT and writes the generated key back onto it. The two
 * GetStackTraceInfos overloads fetch a DataTable through MyDb from SqlCeBase. MakeStackTraceInfos
 * then maps each row with MakeStackTraceInfo into a new list.
 */
namespace Taldetec.Exception.Data.Store.ExceptionDb.AdoNet.SqlCe
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using Taldetec.Api.Database;
    using Taldetec.Api.Database.AdoNet.SqlCe;
    using Taldetec.Api.Database.Exception;
    using Taldetec.Api.Exception.BusinessObjects;
    using Taldetec.Api.Logging;


    /// <summary>
    /// SQL CE access class for the stack trace infos
    /// </summary>
    internal class SqlCeStackTraceInfoDao : SqlCeBase, IStackTraceInfoDao
    {

        #region Methods

        /// <summary>
        /// Returns 1 whenever it returns. Every exception in the try, including one from a null
        /// MyDb, is logged with Tracker and rethrown as TaldetecDatabaseSaveFailedException.
        /// </summary>
        public int InsertStackTraceInfo(StackTraceInfo stackTraceInfo_)
        {
            if (stackTraceInfo_ == null)
            {
                throw new System.ArgumentNullException("stackTraceInfo_");
            }

            StringBuilder sb = new StringBuilder();

            // The column order here must match the order of the values appended below: excId, then
            // line number, file name, module name and method name.
            sb.Append(" INSERT INTO StacktraceInfo (excId,stiLineNumber,stiFileName,stiModulName,stiMethodName)");
            sb.Append("  VALUES( ");
            sb.Append("          " + stackTraceInfo_.ExcId + ", ");
            // ExcId and Linenumber are appended directly as numbers. The three text fields each
            // pass through DatabaseUtilities.Escape before being appended.
            sb.Append("          " + stackTraceInfo_.Linenumber + " ,");
            sb.Append("          " + DatabaseUtilities.Escape(stackTraceInfo_.FileName, true, false) + " ,");
            sb.Append("          " + DatabaseUtilities.Escape(stackTraceInfo_.Modulname, true, false) + " ,");
            sb.Append("          " + DatabaseUtilities.Escape(stackTraceInfo_.Methodname, true, false) + " )");

            var ret = 0;
            try
            {
                var key = MyDb.Insert(sb.ToString(), true);

                // The value returned by Insert becomes StacktraceinfoId, so the caller's object
                // holds its database key after the call.
                stackTraceInfo_.StacktraceinfoId = key;

                ret = 1;

            }
            catch (System.Exception thrown)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), thrown);

                throw new TaldetecDatabaseSaveFailedException(thrown, "StacktraceInfo", "InsertStackTraceInfo");
            }

            return ret;
        }

        /// <summary>
        /// Returns null when MyDb is null and an empty list when no row matches. For excLogId_ 5
        /// the statement is "SELECT * FROM StacktraceInfo WHERE ExcId = 5".
        /// </summary>
        public IList<StackTraceInfo> GetStackTraceInfos(int excLogId_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM StacktraceInfo");
            sb.Append(@" WHERE ExcId = " + excLogId_);

            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakeStackTraceInfos(dt);
            }
            return null;
        }


        /// <summary>
        /// Reads every stack trace row for all exception logs, with the same null and empty results
        /// as the filtered overload.
        /// </summary>
        public IList<StackTraceInfo> GetStackTraceInfos()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM StacktraceInfo");
            
            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakeStackTraceInfos(dt);
            }
            return null;
        }



        #endregion


        #region Private functions


        private static IList<StackTraceInfo> MakeStackTraceInfos(System.Data.DataTable dt_)
        {
            List<StackTraceInfo> ret = new List<StackTraceInfo>();

            foreach (System.Data.DataRow row in dt_.Rows)
            {
                ret.Add(MakeStackTraceInfo(row));
            }

            return ret;
        }

        private static StackTraceInfo MakeStackTraceInfo(System.Data.DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // Numeric cells are parsed from their text with the invariant culture. A DBNull or
            // non-numeric value throws FormatException out of the calling Get method.
            var stackTraceInfoId = Int32.Parse(row_["stiId"].ToString(), CultureInfo.InvariantCulture);
            var excId = Int32.Parse(row_["ExcId"].ToString(), CultureInfo.InvariantCulture);

            var lineCount = Int32.Parse(row_["stiLineNumber"].ToString(), CultureInfo.InvariantCulture);
            var fileName = row_["stiFileName"].ToString();
            var modulName = row_["stiModulName"].ToString();
            var methodName = row_["stiMethodName"].ToString();
            // Arguments follow the constructor order: id, exception id, line number, then file,
            // module and method names.
            StackTraceInfo ret = new StackTraceInfo(stackTraceInfoId,
                                                    excId,
                                                    lineCount,
                                                    fileName,
                                                    modulName,
                                                    methodName);



            return ret;
        }





        #endregion
    }
}
