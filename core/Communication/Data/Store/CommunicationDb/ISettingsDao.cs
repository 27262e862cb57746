/*
 * Declares data access for Setting records on top of IBaseDao, with insert plus listing and
 * deletion keyed by a hardware communication id.
 */
using Taldetec.Api.Common.Communication.BusinessObjects;
using System.Collections.Generic;
using Taldetec.Api.Database;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
    public interface ISettingsDao : IBaseDao
    {
        Setting InsertSetting(Setting setting);
        IList<Setting> GetAllSettingsByHardwareCommunicationsId(int harid);
        int DeleteSettingsByHardwareCommunicationId(int harid);
    }
}
