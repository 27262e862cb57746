/*
 * Selects the DAO implementation for the communication database. DataAccess resolves one
 * DaoFactory, keyed "ADO.NET.SqlCeServer" with the SQL Server Compact factory type. Each of its
 * properties forwards to that factory, whose getters return a new DAO per call.
 */
using Taldetec.Api.Database;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
abstract class DaoFactory
{
    public abstract IHardwareCommunicationDao HardwareCommunicationDao
    {
        get;
    }

    public abstract IDatabaseInfoDao DatabaseInfoDao
    {
        get;
    }

    public abstract ISettingsDao SettingsDao
    {
        get;
    }

    public abstract IDeviceDao DeviceDao
    {
        get;
    }
}

static class DataAccess
{
    public static IHardwareCommunicationDao HardwareCommunicationDao
    {
        get
        {
            return Factory.HardwareCommunicationDao;
        }
    }

    public static IDatabaseInfoDao DatabaseInfoDao
    {
        get
        {
            return Factory.DatabaseInfoDao;
        }
    }

    public static ISettingsDao SettingsDao
    {
        get
        {
            return Factory.SettingsDao;
        }
    }

    public static IDeviceDao DeviceDao
    {
        get
        {
            return Factory.DeviceDao;
        }
    }

    /// <summary>
    /// Resolved once when the DataAccess type is initialized and shared by all callers.
    /// </summary>
    private static readonly DaoFactory Factory = TDaoFactories<Taldetec.Communication.Data.Store.CommunicationDb.AdoNet.SqlCe.SqlCeDaoCommunicationFactory, DaoFactory>.GetFactory("ADO.NET.SqlCeServer");
}
}
