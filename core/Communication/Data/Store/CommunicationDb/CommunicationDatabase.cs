/*
 * Binds the communication schema, its version record and the three communication DAOs into one
 * Database subclass. Create passes CommunicationDdl, version 1.0 with type name Commtype, and the
 * database info DAO to the base class's generic Create. During Initialize each DAO is pointed at
 * this instance before base initialization runs. The higher-level methods then chain the DAOs to
 * read or write a device together with its hardware communications and settings.
 */
using System.Collections.Generic;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.MultiLang;
using ml = Taldetec.Api.ml;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
class CommunicationDatabase : Database, ICommunicationDatabase
{
    public IDeviceDao DeviceDao
    {
        get
        {
            return _deviceDao;
        }
    }

    public ISettingsDao SettingsDao
    {
        get
        {
            return _settingsDao;
        }
    }

    public IHardwareCommunicationDao HardwareCommunicationDao
    {
        get
        {
            return _hardwareCommunicationDao;
        }
    }

    public const int DbVersionMajor = 1;
    public const int DbVersionMinor = 0;
    public const string DbTypeName = "Commtype";
    /// <summary>
    /// Taken once per instance because DataAccess builds a new DAO on each access. Only these
    /// cached objects receive the SetDb binding, so fetching a DAO from DataAccess again later
    /// would give one not bound to this database.
    /// </summary>
    IHardwareCommunicationDao _hardwareCommunicationDao = DataAccess.HardwareCommunicationDao;
    ISettingsDao _settingsDao = DataAccess.SettingsDao;
    IDeviceDao _deviceDao = DataAccess.DeviceDao;

    public CommunicationDatabase()
    {
        WrongFormatAction = EWrongFormatAction.ReplaceWithDefaultOrExit;
        WrongFormatDlgTextFmt = MultiLangBase<ml>.ml_string(129, "The communication settings have an unsupported format.{99}  Shall the settings be restored to default values ({1}) or{99}  shall the program been exited ({2})?");
    }

    public static CommunicationDatabase Create(string pathName_, string pw_, bool dontCreate_ = false)
    {
        return Create<CommunicationDatabase>(new CommunicationDdl(), pathName_, pw_, new DatabaseInfo(DbVersionMajor, DbVersionMinor, DbTypeName), DataAccess.DatabaseInfoDao, dontCreate_);
    }

    #region Initialize

    protected override void Initialize()
    {
        // DaoSetDb comes first, so every DAO is bound to this database by the time base.Initialize
        // runs.
        DaoSetDb();

        base.Initialize();
    }

    #endregion

    public CommDevice GetDefaultSettingsByDeviceName(string devName_)
    {
        if (string.IsNullOrWhiteSpace(devName_))
        {
            return null;
        }

        CommDevice device = DeviceDao.GetDeviceByName(devName_);
        if (device == null)
        {
            return null;
        }

        // Only the device's default hardware communication is loaded. When there is none,
        // HardwareCommunications is set to null rather than left as it was.
        HardwareCommunication hwCom = HardwareCommunicationDao.GetDefaultHardwareCommunicationByDevice(device.DevId);
        if (hwCom != null)
        {
            device.HardwareCommunications.Add(hwCom);
            IList<Setting> settings = SettingsDao.GetAllSettingsByHardwareCommunicationsId(hwCom.Id);
            if (settings != null)
            {
                device.HardwareCommunications[0].Settings = settings;
            }
        }
        else
        {
            device.HardwareCommunications = null;
        }

        return device;
    }

    /// <summary>
    /// Returns every device with all its hardware communications and settings; no name filter is
    /// applied.
    /// </summary>
    public IList<CommDevice> GetAllSettingsByDeviceName()
    {
        IList<CommDevice> devices = DeviceDao.GetAllDevices();
        foreach (CommDevice commdevice in devices)
        {
            IList<HardwareCommunication> hcoms = HardwareCommunicationDao.GetAllHardwareCommunicationsByDevice(commdevice.DevId);
            commdevice.HardwareCommunications = hcoms;
            foreach (HardwareCommunication hcom in hcoms)
            {
                IList<Setting> settings = SettingsDao.GetAllSettingsByHardwareCommunicationsId(hcom.Id);
                hcom.Settings = settings;
            }
        }

        return devices;
    }

    /// <summary>
    /// Uses the same parent-first order as the store manager. The device insert gives DevId, and
    /// each hardware communication insert gives the Id its settings need. The new DevId is
    /// returned.
    /// </summary>
    public int InsertDefaultSettingsByDeviceName(CommDevice device_)
    {
        CommDevice deviceBO = DeviceDao.InsertDevice(device_);
        foreach (HardwareCommunication com in device_.HardwareCommunications)
        {
            com.DevId = deviceBO.DevId;
            HardwareCommunicationDao.InsertHardwareCommunication(com);
            foreach (Setting setting in com.Settings)
            {
                setting.HarID = com.Id;
                SettingsDao.InsertSetting(setting);
            }
        }

        return deviceBO.DevId;
    }

    public int DeleteDevice(CommDevice device_)
    {
        return DeviceDao.DeleteDeviceById(device_.PluginId);
    }

    void DaoSetDb()
     {
         // DbInfoDao comes from the base class; the other three are the cached DAO fields.
         DbInfoDao.SetDb(this);
         HardwareCommunicationDao.SetDb(this);
         SettingsDao.SetDb(this);
         DeviceDao.SetDb(this);
     }
}
}
