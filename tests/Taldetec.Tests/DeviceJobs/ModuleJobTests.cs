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

        /// <summary>
        /// The write checks the module family before it connects (a water MO module checks the
        /// device user first); module-water.meter is a water AMS module.
        /// </summary>
        [Fact]
        public void A_module_is_configured()
        {
            using (var meter = new MeterStandIn("module-water"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.module.dll");

                // the mask's parameter page: read the parameters, change one, write them
                var edit = job.UpdateCommand<EditDataCommandRemote>(ECommandId.EditParameterizedDataRemote);
                ExecCompletedEventArgs done = job.Run(edit.ReadDataCommand);
                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                var parameters = job.WriteSet();
                DataItemValueBase location = parameters.Find(EDataItem.InstallationLocationIdW);
                Assert.Equal(0, System.Convert.ToInt32(location.Value));
                location.Value = 1234;
                location.Checked = true;
                edit.WriteDataCommand.DataItems = parameters;
                done = job.Run(edit.WriteDataCommand);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // R_ud32CustomerLocation at 4462h
                Assert.Equal(new byte[] { 0xD2, 0x04, 0, 0 }, meter.Image(0x4462, 4));
                job.Run(edit.ReadDataCommand);
                Assert.Equal(1234, System.Convert.ToInt32(job.WriteSet().Find(EDataItem.InstallationLocationIdW).Value));
            }
        }
    }
}
