/*
 * Keeps one shared CommunicationDatabase for the communication settings of plugin devices and
 * moves whole device trees to and from it. Every public read or write first calls OpenConnection,
 * which creates the database when the object or its file is missing. It then runs its queries
 * through the device, hardware communication and settings DAOs and closes the connection. Loading
 * walks devices, then each device's hardware communications, then each one's settings. Saving
 * inserts in that same parent-first order, so every child gets its parent's new key. The
 * framework's ISingletonInit call makes a trial open, and SelfTest later reports whether it
 * failed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Database;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Logging;
using Taldetec.Communication.Data.Store.CommunicationDb;

namespace Taldetec.Communication.Data.Store
{
public partial class CommunicationDataStoreManager : Singleton< CommunicationDataStoreManager >, ISingletonInit, ICommunicationDataStore, IArchitecture
{
    #region Construction

    /// <summary>
    /// Constructor
    /// </summary>
    public CommunicationDataStoreManager()
    {
        SelfTestErrMsg = string.Empty;
    }

    /// <summary>
    /// Called remote via Activator.CreateInstance by framework to instantiate the singleton and alle internal singleton section
    /// </summary>
    public void InitInstance()
    {
    }

    /// <summary>
    /// Called remote via Activator.CreateInstance by framework to instantiate the singleton and alle internal singleton section
    /// </summary>
    void ISingletonInit.InitInstance()
    {
        // A trial open and close creates the database file when it does not exist yet. On any
        // failure the object is dropped, so SelfTest returns false and the next OpenConnection
        // tries to create the database again.
        try
        {
            OpenConnection();
            CloseConnection();
        }
        catch
        {
            _communicationDb = null;
        }
    }

    public string SelfTestErrMsg { get; private set; }

    /// <summary>
    /// Reports only whether a database object is held; it runs no query against the file.
    /// </summary>
    public bool SelfTest()
    {
        SelfTestErrMsg = string.Empty;
        bool retVal    = _communicationDb != null;

        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(retVal), "");
        return retVal;
    }

    #endregion

    #region Read Method

    /// <summary>
    /// The caller's list is replaced, not filled. One query loads the devices, then one runs per
    /// device and one per hardware communication, so 3 devices with 2 hardware communications each
    /// cost 1 + 3 + 6 = 10 queries.
    /// </summary>
    public void LoadAllCommunicationSettings(ref IList<CommDevice> devices_)
    {
        OpenConnection();

        devices_ = _communicationDb.DeviceDao.GetAllDevices();
        foreach (CommDevice commdevice in devices_)
        {
            IList<HardwareCommunication> hcoms = _communicationDb.HardwareCommunicationDao.GetAllHardwareCommunicationsByDevice(commdevice.DevId);
            commdevice.HardwareCommunications = hcoms;

            foreach (HardwareCommunication hcom in hcoms)
            {
                IList<Setting> settings = _communicationDb.SettingsDao.GetAllSettingsByHardwareCommunicationsId(hcom.Id);
                hcom.Settings = settings;
            }
        }

        CloseConnection();
    }

    #endregion

    #region Write Method

    /// <summary>
    /// Fills only the device that matches the plugin id and the communication type, which is passed
    /// to the DAO as its int value.
    /// </summary>
    public CommDevice LoadCommunicationSetting(int pluginId_, Taldetec.Api.Common.Communication.CommunicationType.EType type_)
    {
        OpenConnection();

        CommDevice device = _communicationDb.DeviceDao.GetDeviceByPluginIdAndHardwareCom(pluginId_, (int)type_);
        if (device == null) return null;

        IList<HardwareCommunication> hcoms = _communicationDb.HardwareCommunicationDao.GetAllHardwareCommunicationsByDevice(device.DevId);
        device.HardwareCommunications = hcoms;

        foreach (HardwareCommunication hcom in hcoms)
        {
            IList<Setting> settings = _communicationDb.SettingsDao.GetAllSettingsByHardwareCommunicationsId(hcom.Id);
            hcom.Settings = settings;
        }

        CloseConnection();

        return device;
    }

    public void SaveCommunicationSetting(CommDevice device_)
    {
        OpenConnection();

        CommDevice deviceBO = _communicationDb.DeviceDao.InsertDevice(device_);
        foreach (HardwareCommunication com in device_.HardwareCommunications)
        {
            // InsertHardwareCommunication writes the generated key into com.Id, and the settings
            // below need that key as their HarID, so the parent insert has to come first.
            com.DevId = deviceBO.DevId;
            _communicationDb.HardwareCommunicationDao.InsertHardwareCommunication(com);

            foreach (Setting setting in com.Settings)
            {
                setting.HarID = com.Id;
                _communicationDb.SettingsDao.InsertSetting(setting);
            }
        }

        CloseConnection();
    }

    public void SaveAllCommunicationSettings(IList<CommDevice> devices_)
    {
        // The stored records of every listed device are replaced by the given ones.
        foreach (CommDevice device in devices_)
        {
            DeleteCommunication(device);
        }

        foreach (CommDevice device in devices_)
        {
            SaveCommunicationSetting(device);
        }
    }

    public int DeleteCommunication(CommDevice device_)
    {
        OpenConnection();

        int rowsAffected = _communicationDb.DeviceDao.DeleteDeviceById(device_.PluginId);

        CloseConnection();

        return rowsAffected;
    }

    #endregion

    #region Privat

    static readonly string DbPassword =
        Crypto.ActionDecrypt("");

    /// <summary>
    /// A missing file forces a new database even when an object is held, so a file deleted while
    /// running is recreated empty at _dbPath. Otherwise a closed connection is reopened.
    /// </summary>
    private void OpenConnection()
    {
        if (_communicationDb == null || !System.IO.File.Exists(_dbPath))
        {
            CreateNewCommunicationDb();
        }
        else
        {
            if (_communicationDb.IsClosed())
            {
                _communicationDb.OpenConnection(false);
            }
        }
    }

    private void CreateNewCommunicationDb()
    {
        _communicationDb = CommunicationDatabase.Create(_dbPath, DbPassword);
    }

    private void CloseConnection()
    {
        // Null when the trial open in InitInstance failed.
        if (_communicationDb != null)
        {
            _communicationDb.CloseConnection();
        }
    }

    readonly string _dbPath = DatabaseUtilities.GetDBFolderWithName("Communication.data");
    CommunicationDatabase _communicationDb;


    #endregion
}
}
