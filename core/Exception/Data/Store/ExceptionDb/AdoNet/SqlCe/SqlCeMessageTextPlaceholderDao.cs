/*
 * Stores and reads message text placeholders, which are rows of the MessageTextPlaceholder table
 * linked to an exception log by excId, through the MyDb connection inherited from SqlCeBase.
 * Inserting builds an INSERT statement from a PlaceHolder and writes the key returned by
 * MyDb.Insert back onto that object. Reading builds a SELECT, fetches a DataTable and passes it to
 * MakePlaceholderMessages, which calls MakePlaceholderMessage once per row.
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
    /// SQL CE access class for the message text placeholders
    /// </summary>
    internal class SqlCeMessageTextPlaceholderDao : SqlCeBase, IMessageTextPlaceholderDao
    {

        #region Methods

        /// <summary>
        /// Returns 1 whenever it returns. Any failure inside the try is logged through Tracker and
        /// rethrown as TaldetecDatabaseSaveFailedException naming the table and method, and this
        /// includes a null MyDb.
        /// </summary>
        public int InsertPlaceHolderMessage(PlaceHolder placeholder_)
        {
            var ret = 0;
            if (placeholder_ == null)
            {
                throw new ArgumentNullException("placeholder_");
            }

            // The numeric ExceptionLogId is appended as it is, while the text value first passes
            // through DatabaseUtilities.Escape. For ExceptionLogId 7 the VALUES clause begins with
            // "7, ".
            StringBuilder sb = new StringBuilder();
            sb.Append(" INSERT INTO MessageTextPlaceholder (excId, mtpValue)");
            sb.Append("  VALUES( ");
            sb.Append("          " + placeholder_.ExceptionLogId + ", ");
            sb.Append("          " + DatabaseUtilities.Escape(placeholder_.Value, true, false) + " )");

            try
            {
                var key = MyDb.Insert(sb.ToString(), true);

                // Writing the key back means the caller's PlaceHolder carries its database key
                // after a successful call.
                placeholder_.PlaceHolderId = key;
                ret = 1;

            }
            catch (System.Exception thrown)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), thrown);

                throw new TaldetecDatabaseSaveFailedException(thrown, "MessageTextPlaceholder", "InsertPlaceHolderMessage");
            }

            return ret;
        }

        /// <summary>
        /// Returns null when MyDb is null and an empty list when no row matches. For excLogId_ 42
        /// the query ends in "WHERE excId = 42".
        /// </summary>
        public IList<MessageTextPlaceholder> GetPlaceholderMessages(int excLogId_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM MessageTextPlaceholder");
            sb.Append(@" WHERE excId = " + excLogId_);

            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakePlaceholderMessages(dt);
            }
            return null;
        }

        /// <summary>
        /// Same mapping as the filtered overload, but reads every placeholder row for all exception
        /// logs.
        /// </summary>
        public IList<MessageTextPlaceholder> GetPlaceholderMessages()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM MessageTextPlaceholder");

            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakePlaceholderMessages(dt);
            }
            return null;
        }



        #endregion


        #region Private functions


        private static IList<MessageTextPlaceholder> MakePlaceholderMessages(System.Data.DataTable dt_)
        {
            List<MessageTextPlaceholder> ret = new List<MessageTextPlaceholder>();

            foreach (System.Data.DataRow row in dt_.Rows)
            {
                ret.Add(MakePlaceholderMessage(row));
            }

            return ret;
        }

        private static MessageTextPlaceholder MakePlaceholderMessage(System.Data.DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // Each id is converted to text and parsed with the invariant culture. A DBNull or
            // non-numeric cell therefore throws FormatException, and neither Get method catches
            // it.
            var mtpId = Int32.Parse(row_["mtpId"].ToString(), CultureInfo.InvariantCulture);
            var excId = Int32.Parse(row_["excId"].ToString(), CultureInfo.InvariantCulture);            
            var mtpValue = row_["mtpValue"].ToString();            
            MessageTextPlaceholder ret = new MessageTextPlaceholder(mtpId, excId, mtpValue);

            return ret;
        }





        #endregion
    }
}
