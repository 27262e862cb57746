namespace Taldetec.Tests.DeviceJobs
{
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// A radio module on the virtual line: F3 in the main window opens the module mask, which reads it
    /// at once and shows the read.
    /// </summary>
    public class ModuleJobTests
    {
        [Fact]
        public void F3_opens_the_module_mask_which_shows_the_read()
        {
            MainWindowRun.Show(run_ =>
            {
                using (var meter = new MeterStandIn("module-water"))
                {
                    try
                    {
                        TaldetecMsgBox.Show(run_.Form, "No serial interface configured!");
                        Form mask = MaskJob.Open(run_);
                        // module-water.meter: a water module 66778899, its error flags in R_xErrorCode
                        Assert.StartsWith("Stored error, fatal error.", MaskJob.Value(mask, "Error code"));

                        MaskJob.Press(run_, mask, "Reset &error status");
                        Assert.Equal(new byte[8], meter.Image(0x4526, 8));

                        MaskJob.Button(mask, "Parameter settings").PerformClick();
                        run_.Pump(300);
                        Assert.Equal("00000000", MaskJob.GridValue(mask, "Installation location"));
                        MaskJob.SetGridValue(mask, "Installation location", "1234");
                        MaskJob.Press(run_, mask, "&Configuring");
                        // R_ud32CustomerLocation at 4462h
                        Assert.Equal(new byte[] { 0xD2, 0x04, 0, 0 }, meter.Image(0x4462, 4));
                        MaskJob.Press(run_, mask, "&Readout");
                        MaskJob.Button(mask, "Parameter settings").PerformClick();
                        run_.Pump(300);
                        Assert.Equal("00001234", MaskJob.GridValue(mask, "Installation location"));
                    }
                    finally
                    {
                        run_.MsgBoxButton = "buttonTextYes";
                    }
                }
            });
        }
    }
}
