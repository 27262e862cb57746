namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// A water meter (the stand-in's water.meter): F3 in the main window opens the water mask, which
    /// reads the meter at once; the mask's buttons and Actions menu items configure it.
    /// </summary>
    public class WaterJobTests
    {
        /// <summary> Shows the page of the navigation button and types the text into the row of the caption. </summary>
        private static void Edit(MainWindowRun run_, Form mask_, string page_, string caption_, string text_)
        {
            MaskJob.Button(mask_, page_).PerformClick();
            run_.Pump(300);
            MaskJob.SetGridValue(mask_, caption_, text_);
        }

        [Fact]
        public void F3_opens_the_water_mask_showing_the_read()
        {
            MaskJob.OnMask("water", (run_, mask_, meter_) =>
            {
                // water.meter: ident 12345678, 12345 l in R_ud32CurrentVolumeRoll
                Assert.Equal("12345678", MaskJob.Value(mask_, "Serial number"));
                // water.meter: R_xErrorCode 08h, the hardware error bit
                Assert.Equal("Hardware error", MaskJob.Value(mask_, "Error code"));
                // the meter readings page (the general page's button above it bears the same text)
                MainWindowRun.Descendants(mask_).OfType<Button>().Where(b_ => b_.Text == "Meter readings").OrderBy(b_ => b_.Top).Last().PerformClick();
                run_.PumpUntil(() => MainWindowRun.Descendants(mask_).Any(c_ => c_.Visible && c_.Text == "Current meter reading"), "the meter readings page");
                // with the decimal point or comma of the culture the program set
                Assert.Equal("12.345", MaskJob.Value(mask_, "Current meter reading").Replace(',', '.'));
                Assert.Contains("12345678", mask_.Text);
            });
        }

        /// <summary>
        /// Configuring (the parameter page) and multi-configuring (its page) write the installation
        /// location (R_ud32CustomerLocation, BCD); a new read, pressed while the configure's session
        /// gives its port back, shows it.
        /// </summary>
        [Theory]
        [InlineData("Parameter settings", "&Configuring")]
        [InlineData("Multi parameter settings", "&Multi Configuring")]
        public void A_changed_parameter_is_written(string page_, string button_)
        {
            MaskJob.OnMask("water", (run_, mask_, meter_) =>
            {
                Edit(run_, mask_, page_, "Installation location", "1234");
                Assert.Equal("The meter has been configured successfully.", MaskJob.PressThenReadout(run_, mask_, button_));
                Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, meter_.Image(0x1822, 4));
                MaskJob.Button(mask_, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("00001234", MaskJob.GridValue(mask_, "Installation location"));
            });
        }

        /// <summary> The radio state byte R_ui8RFStateHandle0 is 1 once the radio is started. </summary>
        [Fact]
        public void Installation_telegrams_start_the_radio()
        {
            MaskJob.OnMask("water", (run_, mask_, meter_) =>
            {
                MaskJob.Press(run_, mask_, "&Send installation telegrams");
                Assert.Equal(1, meter_.Image(0x1D00, 1)[0]);
            });
        }

        /// <summary> After Yes to the question, the leakage threshold's default 24 h (R_ui16LeakageHorThreshold). </summary>
        [Fact]
        public void Default_parameters_are_written_after_their_question()
        {
            MaskJob.OnMask("water", (run_, mask_, meter_) =>
            {
                run_.MsgBoxButton = "buttonTextYes";
                MaskJob.Press(run_, mask_, "&Configure default parameters");
                Assert.Equal(new byte[] { 24, 0 }, meter_.Image(0x1826, 2));
                Assert.Equal("The meter has been configured successfully with default values!", MaskJob.Status(mask_));
            });
        }
    }
}
