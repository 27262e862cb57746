/*
 * Stores and reads key/value settings that belong to hardware communication rows of the Settings
 * table. InsertSetting makes sure the connection is open and skips the insert when a row with the
 * same harID and setKey already exists. Otherwise it inserts the row and writes the generated id
 * back into the setting. Lookups by harID return whole lists built by the Make helpers, and writes
 * run under a per-instance lock.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Communication.Data.Store.CommunicationDb.AdoNet.SqlCe
{
class SqlCeSettingDao : SqlCeBase, ISettingsDao
{
    object _lockObject = new object();

    public Setting InsertSetting(Setting setting_)
    {
        if (setting_ == null)
        {
            return null;
        }
        if (MyDb == null)
        {
            throw new Taldetec.Api.Database.Exception.TaldetecDatabaseSaveFailedException(new System.NullReferenceException("Database not set"), "Setting", "InsertSetting");
        }

        bool bLeaveOpen;
        // A false result ends the call with null instead of an exception. bLeaveOpen records
        // whether the connection is to stay open afterwards, and the finally block below honours
        // it.
        if (!MyDb.OpenConnection(out bLeaveOpen))
        {
            return null;
        }

        // A key that already exists for this harID is left as it is. The passed setting comes back
        // unchanged, with its ID not set and its value not written.
        if (CheckDuplicateSetting(setting_))
        {
            return setting_;
        }

        var sb = new StringBuilder();
        sb.Append("INSERT INTO Settings (harID, setKey, setValue)");
        sb.Append("    VALUES (");
        sb.Append(setting_.HarID + ", ");
        sb.Append(DatabaseUtilities.Escape(setting_.Key) + ", ");
        sb.Append(DatabaseUtilities.Escape(setting_.Value) + ")");      

        try
        {
            lock (_lockObject)
            {
                int setId = MyDb.Insert(sb.ToString(), true);
                setting_.ID = setId;
            }
        }
        catch (System.Exception ex)
        {
            throw new Taldetec.Api.Database.Exception.TaldetecDatabaseSaveFailedException(ex, "Setting", "InsertSetting");
        }
        finally
        {
            // Closes only a connection this call was not told to leave open, so an outer caller's
            // open connection survives the insert.
            if( !bLeaveOpen && MyDb != null )
            {
                MyDb.CloseConnection();
            }
        }

        return setting_;
    }

    public IList<Setting> GetAllSettingsByHardwareCommunicationsId(int harId_)
    {
        var sb = new StringBuilder();
        sb.Append("SELECT * FROM Settings");
        sb.Append(" WHERE harID = " + harId_);

        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataTable(sb.ToString());
        return MakeSettings(retrieveRow);
    }

    public int DeleteSettingsByHardwareCommunicationId(int harId_)
    {
        int rowAffected = 0;

        var sb = new StringBuilder();
        sb.Append("DELETE FROM Settings ");
        sb.Append("WHERE harID = " + "'" + harId_ + "'");

        lock (_lockObject)
        {
            rowAffected = MyDb.Update(sb.ToString());
        }

        return rowAffected;
    }    

    #region Private

    private bool CheckDuplicateSetting(Setting setting_)
    {
        if (setting_ == null || MyDb == null)
        {
            return false;
        }
        bool bFound = false;

        var sb = new StringBuilder();
        sb.Append("SELECT * FROM Settings");
        sb.Append(" WHERE harID = " + " " + setting_.HarID);
        sb.Append(" AND setKey = " + DatabaseUtilities.Escape(setting_.Key));

        var retrieveRow = MyDb.GetDataRow(sb.ToString());
        // Reassigning the parameter changes only the local copy of the reference; the caller's
        // setting is not touched.
        setting_        = MakeSetting(retrieveRow);

        if (setting_ != null)
        {
            bFound = true;
        }

        return bFound;
    }

    #endregion

    #region Make

    private static IList < Setting > MakeSettings(DataTable dt_)
    {
        var settings = new List < Setting >();
        foreach (DataRow dr in dt_.Rows)
        {
            settings.Add(MakeSetting(dr));
        }

        return settings;
    }

    static Setting MakeSetting(DataRow row_)
    {
        if (row_ == null)
        {
            return null;
        }

        // Each column is parsed from its string form with the invariant culture, and a NULL setKey
        // or setValue becomes an empty string.
        int setId       = int.Parse(row_["setID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        int harId       = int.Parse(row_["harID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        string setKey   = row_["setKey"].ToString();
        string setValue = row_["setValue"].ToString();

        return new Setting(setId, harId, setKey, setValue);
    }
    #endregion
}
}
