namespace Taldetec.Tests.DeviceJobs
{
    using System.Linq;
    using DevExpress.XtraVerticalGrid;
    using Taldetec.Api.Oem;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// Heat meter: F3 in the main window opens the heat mask, which reads the meter at once (its RAM
    /// with the device login the mask's model gives its session); the parameter set the read brings
    /// is shown on the mask's parameter page, where Configuring is enabled; its general page shows the
    /// read's software version, installation location and error code, with the meter's error state
    /// below it, its other pages the energy, volume and temperature difference; a parameter typed there
    /// and a display unit picked there are written with its Configuring, which then leaves no row marked as changed;
    /// so are the way back to kWh and display levels ticked there.
    /// </summary>
    public class HeatJobTests
    {
        [Fact]
        public void F3_opens_the_heat_mask_which_reads_the_meter_at_once()
        {
            MaskJob.OnMask("heat", (run_, mask, meter) =>
            {
                // the general page is shown with its fields, and below it the meter's error state
                // (heat.meter: error flags 0001h, 02 FD 17), which stands in place of the read's result
                Assert.Contains(MainWindowRun.Descendants(mask), c_ => c_.Visible && c_.Text == "Heat carrier");
                Assert.Contains(MainWindowRun.Descendants(mask), c_ => c_.Visible && c_.Text.StartsWith("The supply flow sensor is broken."));
                Assert.Equal("Error 06", MaskJob.Value(mask, "Error code"));
                // heat.meter: R_ud32CustomerLocation 12345678
                Assert.Equal("12345678", MaskJob.Value(mask, "Installation location"));
                // heat.meter: version 0x01 in the answer's header
                Assert.Equal("1", MaskJob.Value(mask, "Software version"));
                // heat.meter: the enhanced identification of channel 0, in its channel container
                Assert.Equal("87654321", MaskJob.Value(mask, "Serial number"));
                // heat.meter: 4711 kWh (0C 06), shown in the unit of the meter's setup
                MaskJob.Button(mask, "Meter readings").PerformClick();
                run_.Pump(300);
                Assert.Equal("4711 kWh", MaskJob.Value(mask, "Current meter reading"));
                // heat.meter: 98765 l (0C 13), the volume of channel 0
                MaskJob.Button(mask, "Device information").PerformClick();
                run_.Pump(300);
                Assert.Equal("98.765 m³", MaskJob.Value(mask, "Total flow rate").Replace(',', '.'));
                // heat.meter: supply 70 C, return 40 C
                Assert.Equal("30.0 °C", MaskJob.Value(mask, "Current temperature (difference)").Replace(',', '.'));

                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.True(MaskJob.Button(mask, "&Configuring").Enabled);
                // heat.meter: R_ud32CustomerLocation 12345678, in the RAM read with the login
                Assert.Equal("12345678", MaskJob.GridValue(mask, "Installation location"));
            });
        }

        [Fact]
        public void A_parameter_changed_on_the_heat_masks_parameter_page_is_written_by_its_Configuring()
        {
            MaskJob.OnMask("heat", (run_, mask, meter) =>
            {
                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("1234", MaskJob.GridValue(mask, "Installation location", "1234"));
                Assert.Equal("kWh", MaskJob.GridValue(mask, "Display unit"));
                MaskJob.PickGridValue(mask, "Display unit", "MWh");
                run_.MsgBoxButton = "buttonTextYes";
                MaskJob.Press(run_, mask, "&Configuring");

                // after the write the status shows the meter's error state again (heat.meter: error flags 0001h)
                Assert.Contains(MainWindowRun.Descendants(mask), c_ => c_.Visible && c_.Text.StartsWith("The supply flow sensor is broken."));
                // R_ud32CustomerLocation at 02AAh (BCD)
                Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, meter.Image(0x02AA, 4));
                // R_ui8DeviceSetup at 02AEh: bit 2, the energy in MWh
                Assert.Equal(new byte[] { 0x04 }, meter.Image(0x02AE, 1));
                // the read after the write verifies both: no row stays marked as changed, and Readout asks nothing
                Assert.Empty(MainWindowRun.Descendants(mask).OfType<PropertyGridControl>().First(g_ => g_.Visible).Rows.SelectMany(r_ => r_.ChildRows)
                    .Where(r_ => r_.Appearance.BackColor == OemSettings.ModifiedColor).Select(r_ => r_.Properties.Caption));
                int seen = run_.Seen.Count;
                MaskJob.Press(run_, mask, "&Readout");
                Assert.Empty(run_.Seen.Skip(seen));
                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("00001234", MaskJob.GridValue(mask, "Installation location"));
                Assert.Equal("MWh", MaskJob.GridValue(mask, "Display unit"));
                MaskJob.Button(mask, "Meter readings").PerformClick();
                run_.Pump(300);
                Assert.Equal("4.711 MWh", MaskJob.Value(mask, "Current meter reading").Replace(',', '.'));

                // back to kWh (bit 2 of 02AEh cleared again), and level 9 ticked in the popup of "Activated levels"
                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("", MaskJob.GridValue(mask, "Activated levels"));
                MaskJob.PickGridValue(mask, "Display unit", "kWh");
                MaskJob.TickGridPopup(mask, "Activated levels", "9. Maximum values");
                MaskJob.Press(run_, mask, "&Configuring");
                Assert.Equal(new byte[] { 0 }, meter.Image(0x02AE, 1));
                // R_ui16DispLevelMaskPara at 029Eh: bit 9
                Assert.Equal(new byte[] { 0x00, 0x02 }, meter.Image(0x029E, 2));
                MaskJob.Press(run_, mask, "&Readout");
                MaskJob.Button(mask, "Parameter settings").PerformClick();
                run_.Pump(300);
                Assert.Equal("kWh", MaskJob.GridValue(mask, "Display unit"));
                Assert.Equal("9", MaskJob.GridValue(mask, "Activated levels"));
                MaskJob.Button(mask, "Meter readings").PerformClick();
                run_.Pump(300);
                Assert.Equal("4711 kWh", MaskJob.Value(mask, "Current meter reading"));
            });
        }
    }
}
