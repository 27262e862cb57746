/*
 * Reads and writes rows of the Settings table through MyDb from the SqlCeBase base, building SQL
 * text with escaped literals. MakeProgramSettingsDb turns each row into a ProgramSettingsDb, and
 * MakeProgramSettingsDbs applies it to whole tables. The language is an ordinary row named
 * OptCurrentLanguage and is read and updated by that name. Most methods return 0, null or false
 * when no database is set, and insert and update failures are wrapped in
 * TaldetecDatabaseSaveFailedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Settings.Data.Store.SettingsDb.AdoNet.SqlCe
{
    using Exception = System.Exception;
    internal class SqlCeSettingsDao : SqlCeBase, ISettingsDao
    {
        /// <summary>
        /// A null argument returns 0 instead of throwing. On success, the new id is also written
        /// back to settings_.Id.
        /// </summary>
        public int Save (ProgramSettingsDb settings_)
        {
            if (settings_ == null)
            {
                return 0;
            }

            var sb = new StringBuilder();

            sb.Append(" INSERT INTO Settings ");
            sb.Append("( setName, ");                       // 1
            sb.Append("setValue, ");                        // 2
            sb.Append("setDescription ");                   // 3
            sb.Append(")");

            sb.Append("  VALUES( ");
            // Values are inlined as escaped literals rather than passed as parameters, so every
            // field has to go through one of the escape helpers.
            sb.Append("          " + DatabaseUtilities.Escape(settings_.Name, true, false) + ", ");
            sb.Append("          " + DatabaseUtilities.EscapeWithoutTrim(settings_.Value, false) + ", ");
            sb.Append("          " + DatabaseUtilities.Escape(settings_.Description, true, false) + ") ");

            // The initial -1 is never returned, because when Insert throws the method exits
            // through the catch block.
            int id = -1;
            try
            {
                id = MyDb.Insert(sb.ToString(), true);
                settings_.Id = id;
            }
            catch (Exception e)
            {
                Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
                throw new TaldetecDatabaseSaveFailedException(e, "Settings", "Save");
            }

            return id;
        }

        /// <summary>
        /// Returns every row in the order the query yields them: an empty list for an empty table,
        /// and null when no database is set.
        /// </summary>
        public IList<ProgramSettingsDb> GetSettings()
        {
            if (MyDb != null)
            {
                string query = "SELECT * FROM Settings";
                DataTable dt = MyDb.GetDataTable(query);

                return MakeProgramSettingsDbs(dt);
            } 

            return null;
        }

        public string GetLanguage ()
        {
            if (MyDb == null)
            {
                return null;
            }

            // The language exists only as a plain row, so the method returns null unless that row
            // was seeded or saved earlier.
            string query = "SELECT * FROM Settings WHERE setName = 'OptCurrentLanguage'";
            DataRow dr = MyDb.GetDataRow (query);
            if (dr == null)
            {
                return null;
            }

            ProgramSettingsDb prgTsDb = MakeProgramSettingsDb (dr);
            if (prgTsDb != null)
                return prgTsDb.Value;

            return null;
        }

        public bool SetLanguage(string language_)
	    {
            if (MyDb == null)
	        {
	            return false;
	        }

            // Null, empty or whitespace-only input is rejected before any SQL runs.
            if (string.IsNullOrWhiteSpace (language_))
	        {
	            return false;
	        }

	        // This updates every row named OptCurrentLanguage. If there is no such row, nothing
	        // changes and false is returned.
	        string query = string.Format ("UPDATE [Settings] SET [setValue] = {0} where [setName] = 'OptCurrentLanguage'", DatabaseUtilities.EscapeWithoutTrim(language_, false));

	        int nr = 0;

	        try
	        {
                nr = MyDb.Update (query);
	        }
	        catch (Exception e)
	        {
	            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
                throw new TaldetecDatabaseSaveFailedException(e, "language_", "Set");
	        }

	        return nr > 0;
	    }

        public int Delete()
        {
            if (MyDb == null)
            {
                return 0;
            }

            bool isOpen;
            // If the connection cannot be opened, nothing is deleted and 0 is returned.
            if (false == MyDb.OpenConnection(out isOpen, false))
                return 0;

            int nr = 0; 
			
			try
			{
				string query = "DELETE FROM Settings ";
                nr = MyDb.Update(query);
                // Called with the same 1, 1 pair as the column's IDENTITY (1, 1) definition in
                // SettingsDdl.
                MyDb.ResetIdentity("Settings", "setID", 1, 1);
			}
			finally
			{
				// The connection is closed only when isOpen came back false.
				if (!isOpen && MyDb != null)
				{
                    MyDb.CloseConnection();
				}
            }

            return nr;
        }

        private static IList<ProgramSettingsDb> MakeProgramSettingsDbs(DataTable dt_)
        {
            IList<ProgramSettingsDb> ltPrgSes = new List<ProgramSettingsDb>();

            foreach (DataRow row in dt_.Rows)
            {
                ltPrgSes.Add(MakeProgramSettingsDb(row));
            }

            return ltPrgSes;
        }

        private static ProgramSettingsDb MakeProgramSettingsDb(DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // setID is parsed with the invariant culture, so the text 12 becomes 12 under any
            // current culture. A NULL setName, setValue or setDescription becomes an empty string,
            // because DBNull.ToString returns string.Empty.
            int setID = int.Parse (row_["setID"].ToString (), CultureInfo.InvariantCulture);
            string setName = row_["setName"].ToString();
            string setValue = row_["setValue"].ToString ();
            string setDescription = row_["setDescription"].ToString ();

            ProgramSettingsDb prdSetDb = new ProgramSettingsDb (setID, setName, setValue, setDescription);

            return prdSetDb;
        }
    }
}
