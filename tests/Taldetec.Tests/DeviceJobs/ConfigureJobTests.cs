namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
    using Taldetec.Api.Gui.Design.Common.Model.Components.Commands;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// The caloric mask's configure and multi-configure after F3, each taken from the mask's command manager (which picks them from the
    /// session's commands) with the data the mask hands them, run to the end of its queue.
    /// </summary>
    public class ConfigureJobTests
    {
        /// <summary>
        /// The mask's command of the kind, as its command manager makes it once the mask is built.
        /// </summary>
        private static CommandBase MaskCommand(DeviceJob job_, ECommandType type_)
        {
            var commands = new CommandManager(job_.Session);
            commands.PostCreateControls(null, EventArgs.Empty);
            CommandBase command = commands.GetCommand(type_);
            Assert.NotNull(command);
            return command;
        }

        /// <summary>
        /// The mask's parameter page: the parameters read and the copy its multi-configure page edits.
        /// </summary>
        private static DeviceDataItemsSet ReadParameters(DeviceJob job_, bool multi_)
        {
            var edit = job_.UpdateCommand<EditDataCommandRemote>(ECommandId.EditParameterizedDataRemote);
            Assert.Equal(DefaultExitCondition.EExitCode.DataReady, job_.Run(edit.ReadDataCommand).ExitCode);
            var parameters = (DeviceDataItemsSet)job_.WriteSet();
            if (!multi_)
                return parameters;
            var copy = (DeviceDataItemsSet)parameters.CloneReplace();
            copy.SetMultiParamMode();
            return copy;
        }

        private static ExecCompletedEventArgs Run(DeviceJob job_, ECommandType type_, DeviceDataItemsSet data_)
        {
            CommandBase command = MaskCommand(job_, type_);
            command.SetData(data_);
            return job_.Run(command);
        }

        /// <summary>
        /// The mask's multi-configure with one parameter of the copy changed.
        /// </summary>
        private static ExecCompletedEventArgs MultiConfigure(DeviceJob job_, EDataItem id_, object value_)
        {
            DeviceDataItemsSet multi = ReadParameters(job_, true);
            DataItemValueBase item = multi.Find(id_);
            item.Value = value_;
            item.Checked = true;
            return Run(job_, ECommandType.MultiConfiguring, multi);
        }

        /// <summary>
        /// F3 on the stand-in of the family, with its plugin (module-water: a water module, module plugin).
        /// </summary>
        private static DeviceJob Detect(string family_)
        {
            return DeviceJob.Detect("Taldetec.Plugins.Device." + family_.Split('-')[0] + ".dll");
        }

        /// <summary>
        /// The mask's parameter page (configure) with one parameter changed: the customer location of a
        /// heat cost allocator (R_xCustomerLocation, BCD). (Water and module: their job tests, through the
        /// mask.) A configured parameter comes back in a new read.
        /// </summary>
        [Theory]
        [InlineData("caloric", EDataItem.InstallationLocationIdW, 1234, 0x023E, new byte[] { 0x34, 0x12, 0, 0 })]
        public void A_changed_parameter_is_written(string family_, EDataItem id_, int value_, int address_, byte[] expected_)
        {
            using (var meter = new MeterStandIn(family_))
            {
                DeviceJob job = Detect(family_);

                DeviceDataItemsSet parameters = ReadParameters(job, false);
                Assert.Equal(0, Convert.ToInt32(parameters.Find(id_).Value));
                parameters.Find(id_).Value = value_;
                parameters.Find(id_).Checked = true;
                var edit = job.UpdateCommand<EditDataCommandRemote>(ECommandId.EditParameterizedDataRemote);
                edit.WriteDataCommand.DataItems = parameters;
                ExecCompletedEventArgs done = job.Run(edit.WriteDataCommand);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                Assert.Equal(expected_, meter.Image(address_, expected_.Length));
                Assert.Equal(value_, Convert.ToInt32(ReadParameters(job, false).Find(id_).Value));
            }
        }

        [Fact]
        public void Caloric_multi_configure_writes_the_cutoff_date()
        {
            using (var meter = new MeterStandIn("caloric"))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.caloric.dll");

                ExecCompletedEventArgs done = MultiConfigure(job, EDataItem.ActualCutoffDateW, new TaldetecDateTime(2030, 12, 31));

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                // written as a date record (storage 1), set in R_wCutOffDate: 31.12.2030 as type G
                Assert.Equal(new byte[] { 0xDF, 0x3C }, meter.Image(0x0202, 2));
            }
        }
    }
}
