namespace Taldetec.Tests.DeviceJobs
{
    using System.Linq;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Threading;
    using Xunit;
    using Xunit.Abstractions;

    /// <summary>
    /// A radio module (the stand-in's module.meter) on the virtual line, found with F3 and read.
    /// </summary>
    public class ModuleJobTests
    {
        private readonly ITestOutputHelper _out;

        public ModuleJobTests(ITestOutputHelper out_)
        {
            _out = out_;
        }

        [Fact]
        public void A_module_is_detected_and_read()
        {
            using (new MeterStandIn("module"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.module.dll");
                Assert.Equal(6, job.OpenedPlugin);

                ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // module.meter: a heat module 55667788, AlbatrosId 020B.0001.03F2
                Assert.Equal("55667788", job.Item(EDataItem.IdentificationNumberIR).ToString());
                Assert.Equal("Heat", job.Item(EDataItem.MeduiumIR).ToString());
            }
        }

        /// <summary>
        /// The water module's Clear errors (the heat module's session drops the command) first checks
        /// the device user read from the module's RAM against the session's, then sends the service
        /// command, which clears the error area of module-water.meter.
        /// </summary>
        [Fact]
        public void A_modules_errors_are_cleared()
        {
            using (var meter = new MeterStandIn("module-water"))
            {
                try
                {
                    DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.module.dll");
                    Assert.Equal(6, job.OpenedPlugin);
                    ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());
                    Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                    Assert.Equal(new byte[] { 0x10, 0, 0, 0, 0x10, 0, 0, 0 }, meter.Image(0x4526, 8));

                    // the mask's Clear errors hands the shown device data to the session's command
                    var clear = job.UpdateCommand<CommandRemoteDevice>(ECommandId.ClearDeviceErrors);
                    clear.DataItems = job.ReadSet();
                    done = job.Run(clear);
                    foreach (var e in job.Errors) _out.WriteLine("error " + e.EnumData + " " + e.ExceptionReason);
                    foreach (var st in job.Steps) _out.WriteLine("step " + st);

                    Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                    Assert.Empty(job.Errors);
                    Assert.Equal(new byte[8], meter.Image(0x4526, 8));
                }
                finally
                {
                    lock (meter.Output) foreach (string l in meter.Output) _out.WriteLine(l);
                }
            }
        }
    }
}
