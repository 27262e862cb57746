namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Threading;
    using Taldetec.Presentation.Commands.Interfaces;
    using Taldetec.Presentation.Devices.Commands.Base;
    using Xunit;

    /// <summary>
    /// Heat cost allocator and heat meter: each is found with F3 and read; the heat meter's RAM is
    /// read with the device login the heat mask's model gives its session.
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
        public void A_heat_meter_is_detected_and_read_with_the_login_its_mask_gives()
        {
            using (new MeterStandIn("heat"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.heat.dll");
                Assert.Equal(5, job.OpenedPlugin);

                ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // heat.meter: flow 70 C; in the RAM blocks read with the login: maxima 90 C, 65 C, 1500 l/h
                Assert.Equal(70, System.Convert.ToInt32(job.Item(EDataItem.TemperatureInlet).Value));
                Assert.Equal(90, System.Convert.ToInt32(job.Item(EDataItem.TEMPERATURE_INLET_MAX).Value));
                Assert.Equal(65, System.Convert.ToInt32(job.Item(EDataItem.TemperatureOutletMax).Value));
                Assert.Equal(1.5, System.Convert.ToDouble(job.Item(EDataItem.MaxFlow).Value));
            }
        }

        [Fact]
        public void A_heat_meter_is_configured_with_its_masks_parameterize_command()
        {
            using (var meter = new MeterStandIn("heat"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.heat.dll");
                ExecCompletedEventArgs done = job.Run(job.ReadCommand<StartReadingCommand>());
                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);

                // the mask edits the parameter set of the read and hands it to its parameterize command
                var parameters = (DeviceDataItemsSet)job.WriteSet();
                DataItemValueBase location = parameters.Find(EDataItem.InstallationLocationIdW);
                Assert.Equal(0, System.Convert.ToInt32(location.Value));
                location.Value = 1234;
                location.Checked = true;
                Type modelInterface = job.MaskModel.GetType().GetInterface("IHeatModel");
                var parameterize = (DeviceCommand)modelInterface.GetMethod("GetCommand").Invoke(job.MaskModel, new object[] { ECommandType.Parameterize });
                parameterize.SetRuntimeData(parameters);
                done = job.Run(((ICommandExecutor)parameterize).Execute);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // R_ud32CustomerLocation at 02AAh (BCD)
                Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, meter.Image(0x02AA, 4));
                job.Run(job.ReadCommand<StartReadingCommand>());
                Assert.Equal(1234, System.Convert.ToInt32(job.WriteSet().Find(EDataItem.InstallationLocationIdW).Value));
            }
        }
    }
}
