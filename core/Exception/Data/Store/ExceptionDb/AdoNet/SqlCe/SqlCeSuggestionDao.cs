/*
 * Stores and reads suggestions, which are resource ids linked to an exception log by excId in the
 * Suggestion table, using the MyDb connection from SqlCeBase. InsertSuggestion builds an INSERT
 * from a Suggestion and stores the returned key in SuggestionId. GetSuggestion and GetSuggestions
 * fetch a DataTable and hand it to MakeSuggestions, which maps each row through MakeSuggestion.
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
    /// SQL CE access class for the suggestions
    /// </summary>
    internal class SqlCeSuggestionDao : SqlCeBase, ISuggestionDao
    {

        #region Methods

        /// <summary>
        /// Returns 1 whenever it returns. Failures, including a null MyDb, are logged through
        /// Tracker and rethrown as TaldetecDatabaseSaveFailedException.
        /// </summary>
        public int InsertSuggestion(Suggestion suggestion_)
        {
            if (suggestion_ == null)
            {
                throw new System.ArgumentNullException("suggestion_");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" INSERT INTO Suggestion (excId, sugRessourceId)");
            sb.Append("  VALUES( ");
            sb.Append("          " + suggestion_.ExceptionLogId + ", ");
            // The resource id is text, so it passes through DatabaseUtilities.Escape, while
            // ExceptionLogId is appended directly.
            sb.Append("          " + DatabaseUtilities.Escape(suggestion_.RessourceId, true, false) + " )");

            var ret = 0;
            try
            {
                var key = MyDb.Insert(sb.ToString(), true);

                // Writing the key back gives the caller's Suggestion its database id.
                suggestion_.SuggestionId = key;

                ret = 1;

            }
            catch (System.Exception thrown)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), thrown);

                throw new TaldetecDatabaseSaveFailedException(thrown, "Suggestion", "InsertSuggestion");
            }

            return ret;
        }

        /// <summary>
        /// Returns null when MyDb is null and an empty list when nothing matches. For excLogId_ 3
        /// the filter is "WHERE ExcId = 3".
        /// </summary>
        public IList<Suggestion> GetSuggestion(int excLogId_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM Suggestion");
            sb.Append(@" WHERE ExcId = " + excLogId_);

            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakeSuggestions(dt);
            }
            return null;
        }


        /// <summary>
        /// Unfiltered variant that reads all suggestion rows.
        /// </summary>
        public IList<Suggestion> GetSuggestions()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT * FROM Suggestion");
            
            if (MyDb != null)
            {
                System.Data.DataTable dt = MyDb.GetDataTable(sb.ToString());
                return MakeSuggestions(dt);
            }
            return null;
        }



        #endregion


        #region Private functions


        private static IList<Suggestion> MakeSuggestions(System.Data.DataTable dt_)
        {
            List<Suggestion> ret = new List<Suggestion>();

            foreach (System.Data.DataRow row in dt_.Rows)
            {
                ret.Add(MakeSuggestion(row));
            }

            return ret;
        }

        private static Suggestion MakeSuggestion(System.Data.DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // Ids are parsed from the cell text with the invariant culture, so a DBNull or
            // non-numeric cell throws FormatException to the caller.
            var excId = Int32.Parse(row_["ExcId"].ToString(), CultureInfo.InvariantCulture);
            var sugID = Int32.Parse(row_["sugID"].ToString(), CultureInfo.InvariantCulture);
            
            var ressourceId = row_["sugRessourceId"].ToString();
            Suggestion ret = new Suggestion(sugID, excId, ressourceId);


            return ret;
        }





        #endregion
    }
}
