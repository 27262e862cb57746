/*
 * Stores and reads the Device rows of the communication database through MyDb, which the base
 * class provides. Each query is built as SQL text, and each row becomes a CommDevice through
 * MakeDevice, which reads only devID, devName and devPluginId. Inserts and deletes run under one
 * lock per instance, while the reads take no lock. The read methods return null without querying
 * when MyDb is null.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Communication.Data.Store.CommunicationDb.AdoNet.SqlCe
{
class SqlCeDeviceDao : SqlCeBase, IDeviceDao
{
    readonly object _lockObj = new object();

    /// <summary>
    /// A null device gives null without touching the database.
    /// </summary>
    public CommDevice InsertDevice(CommDevice device_)
    {
        if (device_ == null)
        {
            return null;
        }

        var sb = new StringBuilder();
        sb.Append("INSERT INTO Device ( devName, devPluginId )");
        sb.AppendFormat("  VALUES ({0}, {1})", DatabaseUtilities.Escape(device_.Name), device_.PluginId);

        try
        {
            // The insert and the copy of the new id into the device run together under the lock,
            // and the same object comes back with DevId set.
            lock (_lockObj)
            {
                int devId = MyDb.Insert(sb.ToString(), doGetId_: true);
                device_.DevId = devId;

                return device_;
            }
        }
        catch (System.Exception ex)
        {
            // Any failure reaches the caller as a save failure naming the Device table and this
            // method.
            throw new Taldetec.Api.Database.Exception.TaldetecDatabaseSaveFailedException(ex, "Device", "InsertDevice");
        }
    }

    public IList<CommDevice> GetAllDevices()
    {
        if (MyDb == null) return null;
        string cmdText   = @"SELECT * FROM Device";
        DataTable result = MyDb.GetDataTable(cmdText);

        return MakeDevices(result);
    }

    public CommDevice GetDeviceByName(string devName_)
    {
        var sb = new StringBuilder();
        sb.Append("SELECT * FROM Device");
        // Both sides are upper-cased, so the match ignores case. A null name searches for the
        // empty string, and each single quote is doubled, so Hall 'A' becomes 'Hall ''A'''.
        sb.Append(" WHERE UPPER( devName ) = UPPER( " + string.Format("'{0}'", (devName_ ?? string.Empty).Replace("'", "''")) + " )");

        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataRow(sb.ToString());
        return MakeDevice(retrieveRow);
    }

    public CommDevice GetDeviceByPluginIdAndHardwareCom(int pluginId_, int harComId_)
    {
        var sb = new StringBuilder();
        sb.Append(@"SELECT    Device.devID, ");
        sb.Append("Device.devName, ");
        sb.Append("Device.devPluginId, ");
        sb.Append("HardwareCommunication.harName, ");
        sb.Append("HardwareCommunication.harDefault, ");
        sb.Append("HardwareCommunication.harComId");

        sb.Append(" FROM [HardwareCommunication] HardwareCommunication");
        sb.Append("    INNER JOIN [Device] Device");
        sb.Append("     ON (HardwareCommunication.devID = Device.devID)");
        // With plugin 3 and harComId 2 this gives WHERE (Device.devPluginId = 3) AND
        // (HardwareCommunication.harComId = 2). Only devices joined by devID to a matching
        // HardwareCommunication row are found.
        sb.Append(" WHERE (Device.devPluginId = " + pluginId_ + ")");
        sb.Append(" AND (HardwareCommunication.harComId = " + harComId_ + ")");

        if (MyDb == null) return null;

        var retrieveRow = MyDb.GetDataRow(sb.ToString());
        return MakeDevice(retrieveRow);
    }

    public int DeleteDeviceById(int devPluginId_)
    {
        int rowAffected = 0;

        var sb = new StringBuilder();
        sb.Append("DELETE FROM Device");
        // Removes every row with this plugin id and returns the count that MyDb.Update reports.
        sb.Append(" WHERE devPluginId = " + devPluginId_);

        lock (_lockObj)
        {
            rowAffected = MyDb.Update(sb.ToString());
        }

        return rowAffected;
    }

    private static IList < CommDevice > MakeDevices(DataTable dt_)
    {
        var devices = new List < CommDevice >();
        foreach (DataRow dr in dt_.Rows)
        {
            devices.Add(MakeDevice(dr));
        }

        return devices;
    }

    static CommDevice MakeDevice(DataRow row_)
    {
        if (row_ == null)
        {
            return null;
        }

        // Columns are parsed from their text with the invariant culture, so a value that is not a
        // plain integer throws FormatException.
        int devId      = int.Parse(row_["devID"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        string devName = row_["devName"].ToString();
        int devPluginId = int.Parse(row_["devPluginId"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

        return new CommDevice(devId, devName, devPluginId);
    }

    public bool CheckExistingDeviceName(string devName_)
    {
        bool isDupName       = false;
        CommDevice duplicate = GetDeviceByName(devName_);
        if (duplicate != null)
        {
            isDupName = true;
        }
        return isDupName;
    }

}
}
