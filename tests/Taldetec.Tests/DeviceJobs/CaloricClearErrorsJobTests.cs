namespace Taldetec.Tests.DeviceJobs
{
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// Clear errors of a heat cost allocator: the session's command writes the service command,
    /// and the stand-in's error code is cleared.
    /// </summary>
    public class CaloricClearErrorsJobTests
    {
        [Fact]
        public void A_heat_cost_allocators_errors_are_cleared()
        {
            using (var meter = new MeterStandIn("caloric"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.caloric.dll");
                Assert.Equal(4, job.OpenedPlugin);
                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, job.Run(job.ReadCommand<StartReadingCommand>()).ExitCode);
                // caloric.meter: R_wErrorCode at 0254h holds 2
                Assert.Equal(new byte[] { 2, 0 }, meter.Image(0x0254, 2));

                // the mask's Clear errors hands the shown device data to the session's command
                var clear = job.UpdateCommand<CommandRemoteDevice>(ECommandId.ClearDeviceErrors);
                clear.DataItems = job.ReadSet();
                ExecCompletedEventArgs done = job.Run(clear);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                Assert.Equal(new byte[2], meter.Image(0x0254, 2));
            }
        }
    }
}
