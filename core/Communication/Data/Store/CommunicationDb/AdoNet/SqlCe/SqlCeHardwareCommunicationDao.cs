/*
 * Reads and writes rows of the HardwareCommunication table by building SQL text and running it on
 * the database the base class holds as MyDb. Integers go into the text as they are. Names are
 * escaped by DatabaseUtilities.Escape on insert and by doubling single quotes in lookups and
 * deletes. Inserts and deletes run under a per-instance lock, and the Make helpers turn returned
 * rows into HardwareCommunication objects.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Communication.Data.Store.CommunicationDb.AdoNet.SqlCe
{
class SqlCeHardwareCommunicationDao : SqlCeBase, IHardwareCommunicationDao
{
    object _lockObject = new object();

    public HardwareCommunication InsertHardwareCommunication(HardwareCommunication hwComm_)
    {
        if (hwComm_ == null)
        {
            return null;
        }

        var sb = new StringBuilder();
        sb.Append(" INSERT INTO HardwareCommunication (devID,harName,harDefault,harComId) ");
        sb.Append("  VALUES( ");
        sb.Append("          " + hwComm_.DevId + ", ");
        sb.Append("          " + DatabaseUtilities.Escape(hwComm_.Name) + ", ");
        sb.Append("          " + DatabaseUtilities.CheckBool(hwComm_.Default) + ", ");
        sb.Append("          " + hwComm_.HarComId + ") ");

        try
        {
            lock (_lockObject)
            {
                // The generated harID is written back into the passed object, and that same object
                // is returned; callers use it as the parent key of settings.
                int harId = MyDb.Insert(sb.ToString(), doGetId_: true);
                hwComm_.Id = harId;
            }
        }
        catch (System.Exception ex)
        {
            // Any database error is rethrown wrapped with the table and method name, and the
            // object's Id is then left unset.
            throw new Taldetec.Api.Database.Exception.TaldetecDatabaseSaveFailedException(ex, "HardwareCommunication", "InsertHardwareCommunication");
        }

        return hwComm_;
    }

    public HardwareCommunication GetHardwareCommunicationByName(string hwCommName_, int devId_)
    {
        if (string.IsNullOrWhiteSpace(hwCommName_))
        {
            return null;
        }

        var sb = new StringBuilder();
        sb.Append("SELECT * FROM HardwareCommunication");
        // Quotes are doubled, so O'Hara becomes 'O''Hara' in the WHERE clause.
        sb.Append(" WHERE harName = " + "'" + hwCommName_.Replace("'", "''") + "'");
        sb.Append(" And devID = " + devId_);

        // Without a database the method returns null before any query runs.
        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataRow(sb.ToString());
        return MakeHardwareCommunication(retrieveRow);
    }

    public IList < HardwareCommunication > GetAllHardwareCommunicationsByDevice(int devId_)
    {
        var sb = new StringBuilder();
        sb.Append("SELECT * FROM HardwareCommunication");
        sb.Append(" WHERE devID = " + devId_);

        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataTable(sb.ToString());
        return MakeHardwareCommunications(retrieveRow);
    }

    public HardwareCommunication GetDefaultHardwareCommunicationByDevice(int devId_)
    {
        var sb = new StringBuilder();
        sb.Append("SELECT * FROM HardwareCommunication");
        sb.Append(" WHERE devID = " + devId_);
        sb.Append(" AND harDefault = 1");

        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataRow(sb.ToString());
        return MakeHardwareCommunication(retrieveRow);
    }

    public int DeleteHardwareCommunicationByName(string hwCommName_)
    {
        if (string.IsNullOrWhiteSpace(hwCommName_))
        {
            return 0;
        }

        int rowAffected = 0;

        var sb = new StringBuilder();
        sb.Append("DELETE FROM HardwareCommunication ");
        // Only the name is matched, so rows with this name are removed under every device.
        sb.Append("WHERE harName = '" + hwCommName_.Replace("'", "''") + "'");

        // The lock serializes writes through this DAO instance only; other instances have their
        // own lock object.
        lock (_lockObject)
        {
            rowAffected = MyDb.Update(sb.ToString());
        }

        return rowAffected;
    }

    public bool CheckExistingHardwareCommunicationByName(string hwCommName_, int devId_)
    {
        if (string.IsNullOrWhiteSpace(hwCommName_))
        {
            return false;
        }

        bool isDupName         = false;
        var duplicate          = GetHardwareCommunicationByName(hwCommName_, devId_);

        if (duplicate != null)
        {
            isDupName = true;
        }

        return isDupName;
    }

    #region Make

    private static IList < HardwareCommunication > MakeHardwareCommunications(DataTable dt_)
    {
        var hwComms = new List< HardwareCommunication >();
        // An empty table gives an empty list, not null.
        foreach (DataRow dr in dt_.Rows)
        {
            hwComms.Add(MakeHardwareCommunication(dr));
        }

        return hwComms;
    }

    static HardwareCommunication MakeHardwareCommunication(DataRow row_)
    {
        if (row_ == null)
        {
            return null;
        }

        // Values are read back through their string form. A NULL in harDefault or harComId becomes
        // an empty string, which the parse calls reject with a FormatException.
        int harId = int.Parse(row_["harID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        int devId = int.Parse(row_["devID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        string name = row_["harName"].ToString();
        bool def = bool.Parse(row_["harDefault"].ToString());
        int harComId = int.Parse(row_["harComId"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

        return new HardwareCommunication(harId, devId, name, def, harComId);
    }

    #endregion
}
}
