/*
 * Declares hardware communication data access on top of IBaseDao, with most queries taking a
 * device id, so a name is checked or looked up within one device.
 */
using System.Collections.Generic;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Database;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
    public interface IHardwareCommunicationDao : IBaseDao
    {
        HardwareCommunication InsertHardwareCommunication(HardwareCommunication hwCom_);

        IList<HardwareCommunication> GetAllHardwareCommunicationsByDevice(int devid);

        HardwareCommunication GetDefaultHardwareCommunicationByDevice(int devid);

        /// <summary>
        /// Unlike the check and lookup methods, deletion takes only a name and no device id.
        /// </summary>
        int DeleteHardwareCommunicationByName(string hdComName_);

        bool CheckExistingHardwareCommunicationByName(string hdComName_, int devid);

        HardwareCommunication GetHardwareCommunicationByName(string hdComName_, int devid);
    }
}
