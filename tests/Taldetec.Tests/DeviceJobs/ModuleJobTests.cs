namespace Taldetec.Tests.DeviceJobs
{
    using System.Linq;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// A radio module (the stand-in's module.meter) on the virtual line, found with F3 and read.
    /// </summary>
    public class ModuleJobTests
    {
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
    }
}
