/*
 * Declares device data access on top of IBaseDao: insert, list, look up by name or by plugin and
 * hardware communication ids, delete by id, and check whether a name exists.
 */
using System.Collections.Generic;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
    public interface IDeviceDao : IBaseDao
    {
        CommDevice InsertDevice(CommDevice device_);
        IList<CommDevice> GetAllDevices();
        CommDevice GetDeviceByName(string deviceName_);
        CommDevice GetDeviceByPluginIdAndHardwareCom(int pluginId_, int hwComId_);
        int DeleteDeviceById(int devicepluginId_);
        bool CheckExistingDeviceName(string deviceName_);
    }
}
