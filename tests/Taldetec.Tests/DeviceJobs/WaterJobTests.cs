namespace Taldetec.Tests.DeviceJobs
{
    using System.Linq;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Threading;
    using Xunit;
    using Xunit.Abstractions;

    /// <summary>
    /// A water meter (the stand-in's water.meter) on the virtual line, found with F3 and read.
    /// </summary>
    public class WaterJobTests
    {
        private readonly ITestOutputHelper _out;

        public WaterJobTests(ITestOutputHelper out_)
        {
            _out = out_;
        }

        [Fact]
        public void A_water_meter_is_detected_and_read()
        {
            using (var meter = new MeterStandIn("water"))
            {
                try
                {
                    DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.water.dll");
                    foreach (string m in job.Messages) _out.WriteLine("message " + m);
                    Assert.Equal(7, job.OpenedPlugin);
                    Assert.NotNull(job.Session);

                    ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());

                    Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                    Assert.Empty(job.Errors);
                    // water.meter: ident 12345678, 12345 l in R_ud32CurrentVolumeRoll
                    Assert.Equal("12345678", job.Item(EDataItem.FabricationNumberIR).ToString());
                    Assert.Equal(12.345, (double)job.Item(EDataItem.ConsumptionValueActual).Value, 3);
                }
                finally
                {
                    lock (meter.Output) foreach (string l in meter.Output) _out.WriteLine(l);
                }
            }
        }
    }
}
