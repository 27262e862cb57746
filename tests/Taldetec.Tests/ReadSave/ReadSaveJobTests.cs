namespace Taldetec.Tests.ReadSave
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Device.BusinessObjects;
    using Taldetec.Api.Device.Interfaces;
    using Taldetec.Device.Data.Store;
    using Taldetec.Framework;
    using Taldetec.Tests.DeviceJobs;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// After a message box has closed, F3 in the main window opens the water meter's mask, which reads the device out at once; the
    /// mask's model saves the read (scan report, its raw data and the configuration) in the open
    /// device database. (In a test host of its own: the shown mask's session slows later jobs.)
    /// </summary>
    public class ReadSaveJobTests
    {
        [Fact]
        public void A_read_in_the_mask_is_saved_in_the_device_database()
        {
            string path = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.DeviceJobs", Guid.NewGuid().ToString("N"), "Read.devices");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            MainWindowRun.Show(run_ =>
            {
                // the stand-in's line is set as COM port once the main window has read the stored settings
                using (new MeterStandIn("water"))
                {
                    FrameworkManager.Inst.CreateDatabase(path);
                    try
                    {
                        // a closed box ends a message loop: Mono then reports no message loop on the GUI thread
                        TaldetecMsgBox.Show(run_.Form, "No serial interface configured!");
                        run_.MenuItem("MbrActions", "MbrReadout").PerformClick();
                        // the mask reads the device out at once and saves the read when it ends
                        for (int i = 0; i < 60 && FrameworkManager.Inst.GetDeviceListData().Count == 0; i++)
                            run_.Pump(1000);

                        Devices device = Assert.Single(FrameworkManager.Inst.GetDeviceListData());
                        Assert.Equal("12345678", device.FabricationNumber);
                        // water.meter: 12345 l in R_ud32CurrentVolumeRoll, leakage threshold 0
                        DeviceDataItemsSet scanReport = FrameworkManager.Inst.GetThisData(device.Id, EDeviceDataType.ScanReport);
                        Assert.Equal(12.345, Convert.ToDouble(scanReport.Find(EDataItem.ConsumptionValueActual).Value), 3);
                        DeviceDataItemsSet configuration = FrameworkManager.Inst.GetThisData(device.Id, EDeviceDataType.Configuration);
                        Assert.Equal(0, Convert.ToInt32(configuration.Find(EDataItem.LeakageDetection).Value));
                        Assert.NotEmpty(DeviceDataStoreManager.Inst.Db.RawDataDao.GetRawDataByDevice(device.Id));
                        Assert.DoesNotContain(run_.Seen, s_ => s_.Contains("Exception"));

                        // the Window menu opens over the one mask and lists it
                        run_.MenuItem("MbrWindow").ShowDropDown();
                        Assert.Contains(run_.MenuItem("MbrWindow").DropDownItems.OfType<ToolStripMenuItem>(), i_ => i_.Checked);
                        run_.MenuItem("MbrWindow").HideDropDown();
                    }
                    finally
                    {
                        // the main window closes with the mask: Yes to the mask's question
                        run_.MsgBoxButton = "buttonTextYes";
                        FrameworkManager.Inst.CloseActDbOpenDefDb();
                    }
                }
            });
        }
    }
}
