namespace Taldetec.Tests.DeviceJobs
{
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// Heat cost allocator: found with F3 and read.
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
    }
}
