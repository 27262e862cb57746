/*
 * Declares an internal contract, visible only within its assembly, for getting, listing, inserting
 * and deleting device communication settings by device name.
 */
using System.Collections.Generic;
using Taldetec.Api.Common.Communication.BusinessObjects;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
    internal interface ICommunicationDatabase
    {
        CommDevice GetDefaultSettingsByDeviceName(string deviceName_);
        IList<CommDevice> GetAllSettingsByDeviceName();
        int InsertDefaultSettingsByDeviceName(CommDevice device_);
        int DeleteDevice(CommDevice device_);
    }
}
