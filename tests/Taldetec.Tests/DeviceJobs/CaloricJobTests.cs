namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// Heat cost allocator: F3 in the main window opens the caloric mask, which reads the stand-in
    /// at once and shows the read; the mask's Actions items clear its errors, start its radio and
    /// write its default parameters; its Configuring and Multi Configuring write what is typed in.
    /// </summary>
    public class CaloricJobTests
    {
        [Fact]
        public void F3_opens_the_caloric_mask_which_shows_the_values_read()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                // caloric.meter: ident 11223344, AlbatrosId of a Caloric 5.5, 500 units
                Assert.Equal("The meter has been read successfully.", MaskJob.Status(mask_));
                Assert.Equal("11223344", MaskJob.Value(mask_, "Serial number"));
                Assert.Equal("AL-?.?s", MaskJob.Value(mask_, "Device type"));
                Assert.Equal("Temperature sensor error", MaskJob.Value(mask_, "Error code"));
                MaskJob.Button(mask_, "Meter readings").PerformClick();
                run_.Pump(300);
                Assert.Equal("500", MaskJob.Value(mask_, "Current meter reading"));
            });
        }

        /// <summary>
        /// Configuring (the parameter page) writes the installation location (R_xCustomerLocation,
        /// BCD); a new read shows it.
        /// </summary>
        [Fact]
        public void Configuring_writes_a_changed_parameter()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                MaskJob.Button(mask_, "Parameter settings").PerformClick();
                run_.Pump(300);
                MaskJob.SetGridValue(mask_, "Installation location", "1234");
                MaskJob.Press(run_, mask_, "&Configuring");
                Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, meter_.Image(0x023E, 4));
                Assert.Equal("The meter has been configured successfully.", MaskJob.Status(mask_));

                MaskJob.Press(run_, mask_, "&Readout");
                MaskJob.Button(mask_, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("00001234", MaskJob.GridValue(mask_, "Installation location"));
            });
        }

        /// <summary>
        /// Multi Configuring (its page) writes the cutoff date as a date record (storage 1), set in
        /// R_wCutOffDate: 31.12.2030 as type G.
        /// </summary>
        [Fact]
        public void Multi_configuring_writes_the_cutoff_date()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                MaskJob.Button(mask_, "Multi parameter settings").PerformClick();
                run_.Pump(300);
                MaskJob.SetGridValue(mask_, "Next due date", "31.12.2030");
                MaskJob.Press(run_, mask_, "&Multi Configuring");

                Assert.Equal(new byte[] { 0xDF, 0x3C }, meter_.Image(0x0202, 2));
                Assert.Equal("The meter has been configured successfully.", MaskJob.Status(mask_));
            });
        }

        /// <summary>
        /// Reset error status clears R_wErrorCode (0254h); the read after it finds no error.
        /// </summary>
        [Fact]
        public void Reset_error_status_clears_the_errors()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                MaskJob.Press(run_, mask_, "Reset &error status");

                Assert.Equal(new byte[2], meter_.Image(0x0254, 2));
                Assert.Equal("The error status in the meter has been reset successfully.", MaskJob.Status(mask_));
                MaskJob.Press(run_, mask_, "&Readout");
                Assert.Equal(string.Empty, MaskJob.Value(mask_, "Error code"));
            });
        }

        /// <summary>
        /// The installation telegrams start the radio: R_bRFStatusByte (03D1h) is set.
        /// </summary>
        [Fact]
        public void Send_installation_telegrams_starts_the_radio()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                MaskJob.Press(run_, mask_, "&Send installation telegrams");

                Assert.Equal(1, meter_.Image(0x03D1, 1)[0]);
            });
        }

        /// <summary>
        /// Yes to the question writes the default parameters: the cutoff date's default 31.12. of
        /// year 127 (type G, R_wCutOffDate).
        /// </summary>
        [Fact]
        public void Configure_default_parameters_writes_them_after_the_question()
        {
            MaskJob.OnMask("caloric", (run_, mask_, meter_) =>
            {
                run_.MsgBoxButton = "buttonTextYes";
                MaskJob.Press(run_, mask_, "&Configure default parameters");

                Assert.Contains(run_.Seen, s_ => s_.StartsWith("MyMsgBoxForm"));
                Assert.Equal(new byte[] { 0xFF, 0x5C }, meter_.Image(0x0202, 2));
                Assert.Equal("The meter has been configured successfully with default values!", MaskJob.Status(mask_));
            });
        }
    }
}
