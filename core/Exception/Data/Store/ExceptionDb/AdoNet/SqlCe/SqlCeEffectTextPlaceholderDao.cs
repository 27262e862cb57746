/*
 * Writes and reads effect text placeholder rows in a SqlCe database reached through MyDb, each row
 * tied to an exception log through excId. An insert writes the new identity back into the
 * PlaceHolder it was given. The reads run a SELECT and turn each DataRow into an
 * EffectTextPlaceholder through the two private mappers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;

using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Logging;

namespace Taldetec.Exception.Data.Store.ExceptionDb.AdoNet.SqlCe
{
    internal class SqlCeEffectTextPlaceholderDao : SqlCeBase, IEffectTextPlaceholderDao
    {
        #region public

        #region methods

        /// <summary>
        /// Inlines the exception log id as a plain integer and the value through
        /// DatabaseUtilities.Escape, then stores the new identity in effectMessage_.PlaceHolderId.
        /// Whenever it returns, it returns 1, because every database failure is logged and rethrown
        /// as TaldetecDatabaseSaveFailedException; a null argument throws ArgumentNullException
        /// before any SQL is built.
        /// </summary>
        public int InsertPlaceHolderEffectMessage(PlaceHolder effectMessage_)
        {
            #region exception validation

            if (effectMessage_ == null) { throw new ArgumentNullException("effectMessage_"); }

            #endregion exception validation

            StringBuilder sql = new StringBuilder();

            sql.Append(" INSERT INTO EffectTextPlaceholder (excId,etpValue)");
            sql.Append("  VALUES( ");
            sql.Append("          " + effectMessage_.ExceptionLogId + ", ");
            sql.Append("          " + DatabaseUtilities.Escape(effectMessage_.Value, true, false) + " )");

            int number = 0;

            try
            {
                int id = MyDb.Insert(sql.ToString(), true);

                effectMessage_.PlaceHolderId = id;

                number = 1;
            }
            catch (System.Exception ex)
            {
                Tracker.WriteToProtocol( MethodBase.GetCurrentMethod( ), ex );

                throw new TaldetecDatabaseSaveFailedException(ex, "EffectTextPlaceholder", "InsertPlaceHolderEffectMessage");
            }

            return number;
        }

        /// <summary>
        /// Returns the placeholders of one exception log, an empty list when that log has none, or
        /// null when no database is set.
        /// </summary>
        public IList<EffectTextPlaceholder> GetPlaceholderEffectMessages(int excLogId_)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT * FROM EffectTextPlaceholder");
            sql.Append(" WHERE excId = " + excLogId_);

            if (MyDb != null)
            {
                DataTable dtEf = MyDb.GetDataTable(sql.ToString());

                return MakePlaceholderEffectMessages(dtEf);
            }

            return null;
        }

        /// <summary>
        /// Reads the whole table in one query; the all-logs reader in SqlCeExceptionLogDao calls
        /// this and groups the rows by exception id itself.
        /// </summary>
        public IList<EffectTextPlaceholder> GetPlaceholderEffectMessages()
        {
            string sql = "SELECT * FROM EffectTextPlaceholder";

            if (MyDb != null)
            {
                DataTable dtEf = MyDb.GetDataTable(sql);

                return MakePlaceholderEffectMessages(dtEf);
            }

            return null;
        }

        /// <summary>
        /// Maps rows in table order; an empty table gives an empty list, not null.
        /// </summary>
        private static IList<EffectTextPlaceholder> MakePlaceholderEffectMessages(DataTable dt_)
        {
            var effPlacehlds = new List<EffectTextPlaceholder>();

            foreach (DataRow row in dt_.Rows)
            {
                effPlacehlds.Add(MakePlaceholderEffectMessage(row));
            }

            return effPlacehlds;
        }

        /// <summary>
        /// Ids are parsed from their text with the invariant culture, so a DBNull id, whose text is
        /// empty, throws FormatException. A null row yields null, which the list builder adds as it
        /// is.
        /// </summary>
        private static EffectTextPlaceholder MakePlaceholderEffectMessage(DataRow row_)
        {
            #region exception validation

            if (row_ == null) { return null; }

            #endregion exception validation

            int id = int.Parse(row_["etpId"].ToString(), CultureInfo.InvariantCulture);
            int excId = int.Parse(row_["excId"].ToString(), CultureInfo.InvariantCulture);
            string val = row_["etpValue"].ToString();

            var effectPlaceholder = new EffectTextPlaceholder(id, excId, val);

            return effectPlaceholder;
        }

        #endregion methods

        #endregion public
    }
}
