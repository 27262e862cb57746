/*
 * Supplies the SQL Server Compact DAOs for the communication database. Each getter builds a new
 * DAO on every access, so a caller that binds a DAO to a database must keep the instance it
 * received.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Communication.Data.Store.CommunicationDb.AdoNet.SqlCe
{
class SqlCeDaoCommunicationFactory : DaoFactory
{
    public override IHardwareCommunicationDao HardwareCommunicationDao
    {
        get
        {
            return new SqlCeHardwareCommunicationDao();
        }
    }

    public override IDatabaseInfoDao DatabaseInfoDao
    {
        get
        {
            return new SqlCeDatabaseInfoDao();
        }
    }

    public override ISettingsDao SettingsDao
    {
        get
        {
            return new SqlCeSettingDao();
        }
    }

    public override IDeviceDao DeviceDao
    {
        get
        {
            return new SqlCeDeviceDao();
        }
    }
}
}
