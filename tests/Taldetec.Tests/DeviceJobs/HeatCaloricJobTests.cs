namespace Taldetec.Tests.DeviceJobs
{
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// Heat cost allocator and heat meter as far as their families' code goes: the allocator is
    /// found with F3 and read; the heat meter is found and its mask's session opened (its read
    /// stops at the session's device password, see the README).
    /// </summary>
    public class HeatCaloricJobTests
    {
        [Fact]
        public void A_heat_cost_allocator_is_detected_and_read()
        {
            using (new MeterStandIn("caloric"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.caloric.dll");
                Assert.Equal(4, job.OpenedPlugin);

                ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // caloric.meter: ident 11223344, 500 units, error code 2
                Assert.Equal("11223344", job.Item(EDataItem.UserData72IdentificationNumber).ToString());
                Assert.Equal(500, System.Convert.ToInt32(job.Item(EDataItem.mbusVolumeActual).Value));
                Assert.Equal(2, System.Convert.ToInt32(job.Item(EDataItem.ErrorCodeR).Value));
            }
        }

        [Fact]
        public void A_heat_meter_is_detected_and_its_session_opened()
        {
            using (new MeterStandIn("heat"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.heat.dll");

                Assert.Equal(5, job.OpenedPlugin);
                Assert.Equal(0x20D000107DAUL, job.Session.SessionAlbatrosId.Value);
                Assert.IsAssignableFrom<StartReadingCommand>(job.ReadCommand<StartReadingCommand>());
            }
        }
    }
}
