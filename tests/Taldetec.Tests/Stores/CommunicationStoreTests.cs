/*
 * Checks that a communication port setting survives reopening its data file. A data store and its
 * data access are built in a new temporary folder and connected, and one device's port setting is
 * saved twice. Fresh instances then reopen the file, as the next program start would, and the test
 * confirms that only the last value is stored. It also checks the batch load and the behaviour
 * when the file is deleted.
 */
namespace Taldetec.Tests.Stores
{
    using System.Collections.Generic;
    using System.IO;
    using Taldetec.Api.Common.Communication.BusinessObjects;
    using Taldetec.Api.Common.Communication;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Plugins;
    using Taldetec.Communication.Data.Access;
    using Taldetec.Communication.Data.Store;
    using Xunit;

    /// <summary>
    /// The "Stores" collection runs without parallelism because RedirectToNewDir changes folders
    /// for the whole process.
    /// </summary>
    [Collection("Stores")]
    public class CommunicationStoreTests
    {
        [Fact]
        public void PortSettingIsKeptAcrossReopening()
        {
            // This comes before any Build so that the managers work in an empty temporary folder
            // instead of the user's data.
            StoreFolders.RedirectToNewDir();

            // Joined as FrameworkArchitect.ConnectComponents does: store -> data access.
            var store = StoreFolders.Build<CommunicationDataStoreManager>();
            var access = StoreFolders.Build<CommunicationDataAccessManager>();
            // The access must be connected to the store before any save or load.
            access.ConnectInterface(store as ICommunicationDataStore);

            Assert.True(store.SelfTest());
            Assert.True(access.SelfTest());
            Assert.True(File.Exists(Path.Combine(StoreFolders.DataPath, "Communication.data")));

            var setting = new DeviceCommunicationSetting(PluginIds.DEVICE_HEAT, "heat", CommunicationType.EType.IrdaCom);
            setting.PortName = "/dev/ttyS90";
            access.SaveCommunicationSetting(setting);

            // Saving again replaces the stored record instead of adding a second one.
            setting.PortName = "/dev/ttyS91";
            access.SaveCommunicationSetting(setting);

            // A new store and data access open the file again, as the next program start does.
            var reopenedStore = StoreFolders.Build<CommunicationDataStoreManager>();
            var reopenedAccess = StoreFolders.Build<CommunicationDataAccessManager>();
            reopenedAccess.ConnectInterface(reopenedStore as ICommunicationDataStore);

            DeviceCommunicationSetting loaded = reopenedAccess.LoadCommunicationSetting(PluginIds.DEVICE_HEAT, CommunicationType.EType.IrdaCom);
            Assert.NotNull(loaded);
            Assert.Equal("/dev/ttyS91", loaded.PortName);
            Assert.Equal("heat", loaded.DeviceName);

            var all = new List<DeviceCommunicationSetting>
            {
                new DeviceCommunicationSetting(PluginIds.DEVICE_HEAT, "heat", CommunicationType.EType.IrdaCom),
                new DeviceCommunicationSetting(PluginIds.DEVICE_WATER, "water", CommunicationType.EType.IrdaCom)
            };
            // This call fills the passed objects in place. Heat takes "/dev/ttyS91" from its
            // stored record, while water has no record, so its PortName stays empty.
            reopenedAccess.LoadAllCommunicationSettings(all);
            Assert.Equal("/dev/ttyS91", all[0].PortName);
            Assert.Equal(string.Empty, all[1].PortName);

            IList<CommDevice> devices = new List<CommDevice>();
            // The store's own list holds one CommDevice with one hardware entry, whose HarComId is
            // the IrdaCom enum value. This shows that the second save replaced the record instead
            // of adding another.
            reopenedStore.LoadAllCommunicationSettings(ref devices);
            Assert.Single(devices);
            Assert.Single(devices[0].HardwareCommunications);
            Assert.Equal((int)CommunicationType.EType.IrdaCom, devices[0].HardwareCommunications[0].HarComId);

            // Water was never saved, so the single load returns null rather than a default
            // setting.
            Assert.Null(reopenedAccess.LoadCommunicationSetting(PluginIds.DEVICE_WATER, CommunicationType.EType.IrdaCom));

            // The file is gone while the program runs (as between opening and closing the
            // options): saving makes it anew instead of failing in the delete of the old record.
            File.Delete(Path.Combine(StoreFolders.DataPath, "Communication.data"));
            // The setting still carries the heat id and IrdaCom type, so this save targets the
            // same record key.
            setting.PortName = "/dev/ttyS92";
            reopenedAccess.SaveCommunicationSetting(setting);
            Assert.Equal("/dev/ttyS92", reopenedAccess.LoadCommunicationSetting(PluginIds.DEVICE_HEAT, CommunicationType.EType.IrdaCom).PortName);
        }
    }
}
