namespace Taldetec.Tests.DeviceJobs
{
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// A radio module on the virtual line: F3 in the main window opens the module mask, which reads it
    /// at once and shows the read; the mask's buttons and Actions menu items configure it.
    /// </summary>
    public class ModuleJobTests
    {
        /// <summary>
        /// module-water.meter: a water module 66778899, its error flags in R_xErrorCode; Reset error status
        /// clears them, Configuring and Multi Configuring write the installation location
        /// (R_ud32CustomerLocation at 4462h), a new read shows it, and default parameters are written after
        /// their question (leakage time limit 24 h, R_ui16LeakageTimeLimit at 445Ch).
        /// </summary>
        [Fact]
        public void F3_opens_the_module_mask_which_shows_the_read_and_configures_it()
        {
            MaskJob.OnMask("module-water", (run_, mask, meter) =>
            {
                Assert.Equal("The meter has been read successfully.", MaskJob.Status(mask));
                Assert.Equal("1", MaskJob.Value(mask, "Software version"));
                Assert.StartsWith("Stored error, fatal error.", MaskJob.Value(mask, "Error code"));

                MaskJob.Press(run_, mask, "Reset &error status");
                Assert.Equal(new byte[8], meter.Image(0x4526, 8));
                Assert.Equal("The error status in the meter has been reset successfully.", MaskJob.Status(mask));

                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("00000000", MaskJob.GridValue(mask, "Installation location"));
                MaskJob.SetGridValue(mask, "Installation location", "1234");
                MaskJob.Press(run_, mask, "&Configuring");
                Assert.Equal(new byte[] { 0xD2, 0x04, 0, 0 }, meter.Image(0x4462, 4));
                Assert.Equal("The meter has been configured successfully.", MaskJob.Status(mask));
                MaskJob.Press(run_, mask, "&Readout");
                Assert.Equal("00001234", MaskJob.GridValue(mask, "Installation location"));

                MaskJob.Button(mask, "Multi parameter settings").PerformClick();
                run_.Pump(300);
                MaskJob.SetGridValue(mask, "Installation location", "5678");
                MaskJob.Press(run_, mask, "&Multi Configuring");
                Assert.Equal(new byte[] { 0x2E, 0x16, 0, 0 }, meter.Image(0x4462, 4));
                Assert.Equal("The meter has been configured successfully.", MaskJob.Status(mask));

                run_.MsgBoxButton = "buttonTextYes";
                MaskJob.Press(run_, mask, "&Configure default parameters");
                Assert.Equal(new byte[] { 24, 0 }, meter.Image(0x445C, 2));
                Assert.Equal("The meter has been configured successfully with default values!", MaskJob.Status(mask));
            });
        }

        /// <summary>
        /// module.meter: a heat module 55667788; Configuring writes the installation location
        /// (R_ud32CustomerLocation at 182Ah) and a new read shows it; the radio state byte
        /// R_ui8RFStateHandle0 is 1 once the radio is started.
        /// </summary>
        [Fact]
        public void Installation_telegrams_start_the_radio()
        {
            MaskJob.OnMask("module", (run_, mask, meter) =>
            {
                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                MaskJob.SetGridValue(mask, "Installation location", "12");
                MaskJob.Press(run_, mask, "&Configuring");
                Assert.Equal(new byte[] { 12, 0, 0, 0 }, meter.Image(0x182A, 4));
                MaskJob.Press(run_, mask, "&Readout");
                Assert.Equal("00000012", MaskJob.GridValue(mask, "Installation location"));

                MaskJob.Press(run_, mask, "&Send installation telegrams");
                Assert.Equal(1, meter.Image(0x1D4C, 1)[0]);
            });
        }
    }
}
