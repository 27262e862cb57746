namespace Taldetec.Tests.Stores
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Database.Exception;
    using Taldetec.Api.Device.BusinessObjects;
    using Taldetec.Api.Device.Interfaces;
    using Taldetec.Api.Plugins;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Taldetec.Device.Data.Store;
    using Xunit;

    [Collection("Stores")]
    public class DeviceStoreTests
    {
        [Fact]
        public void DeviceDatabaseStoresListsRenamesAndDeletes()
        {
            StoreFolders.RedirectToNewDir();

            // Joined as FrameworkArchitect.ConnectComponents does: store -> data access -> manager.
            var store = StoreFolders.Build<DeviceDataStoreManager>();
            var access = StoreFolders.Build<DeviceDataAccessManager>();
            var manager = StoreFolders.Build<DeviceManager>();
            access.ConnectInterface(store as IDeviceDataStore);
            manager.ConnectInterface(access as IDeviceData);

            // A device plugin is announced as Components.Distribute does.
            PluginEvent.NewPlugin(this, new TestDevicePlugin());
            Assert.True(store.SelfTest());
            Assert.True(access.SelfTest());
            Assert.True(manager.SelfTest());

            // The default database is (re)created as Default.devices in the device data folder.
            string defaultPath = store.GetDefaultDbPath();
            Assert.Equal("Default.devices", Path.GetFileName(defaultPath));
            Assert.Equal(defaultPath, Path.GetFullPath(manager.CreateDatabase(defaultPath)));
            Assert.True(File.Exists(defaultPath));
            Assert.True(store.IsActiveDbDefaultDb());
            Assert.Empty(manager.GetDeviceListData());

            // A read-out is stored: the device row and one data row per item.
            var readout = new TestDeviceData();
            int devId = manager.SaveThisData(readout, EDeviceDataType.Read);
            Assert.True(devId > 0);
            Assert.Equal(6, readout.Count);
            Assert.Equal(readout.Count, store.Db.UdfDao.GetUdfByDevice(devId).Count);
            Assert.True(manager.SaveThisRawData(new List<RawData> { new RawData(devId, DateTime.Now, "68 03 03 68 08 01 72", (int)EDeviceDataType.Read) }, devId) > 0);
            Assert.Single(store.Db.RawDataDao.GetRawDataByDevice(devId));

            // Saving the same device again replaces it instead of adding a second one.
            Assert.Equal(devId, manager.SaveThisData(new TestDeviceData(), EDeviceDataType.Read));

            IList<Devices> listed = manager.GetDeviceListData();
            Devices device = Assert.Single(listed);
            Assert.Equal(devId, device.Id);
            Assert.Equal("87654321", device.FabricationNumber);
            Assert.Equal(PluginIds.DEVICE_HEAT, device.PluginId);

            // The open database file is renamed; the device goes with it.
            string renamedPath = Path.Combine(Path.GetDirectoryName(defaultPath), "Renamed.devices");
            Assert.Equal(renamedPath, manager.RenameDatabase(renamedPath));
            Assert.True(File.Exists(renamedPath));
            Assert.False(File.Exists(defaultPath));
            Assert.False(store.IsActiveDbDefaultDb());
            device = Assert.Single(manager.GetDeviceListData());

            // Deleting the device removes it with its data rows.
            Assert.True(manager.DeleteDevice(device) > 0);
            Assert.Empty(manager.GetDeviceListData());
            Assert.Empty(store.Db.UdfDao.GetUdfByDevice(devId));
            Assert.Empty(store.Db.RawDataDao.GetRawDataByDevice(devId));

            // Deleting the renamed database falls back to a new Default.devices.
            string fallbackPath = manager.DeleteDatabase();
            Assert.False(File.Exists(renamedPath));
            Assert.Equal("Default.devices", Path.GetFileName(fallbackPath));
            Assert.True(File.Exists(fallbackPath));

            // The connection state is reported as open only while it is open.
            Assert.True(store.Db.OpenConnection());
            Assert.True(store.Db.GetConnectionStateOpen());
            store.Db.CloseConnection();
            Assert.False(store.Db.GetConnectionStateOpen());

            // Renaming the database to its own name fails and keeps its file.
            Assert.Throws<TaldetecDatabaseRenameFailedException>(() => manager.RenameDatabase(fallbackPath));
            Assert.True(File.Exists(fallbackPath));
        }
    }
}
