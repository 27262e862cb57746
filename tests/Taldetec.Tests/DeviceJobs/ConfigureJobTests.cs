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
    /// The device mask's actions after F3: configure, multi-configure, clear errors, installation
    /// telegrams and default parameters, each taken from the mask's command manager (which picks them from the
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
        /// The image's radio state byte: the heat module's R_ui8RFStateHandle0 (a water module's session
        /// offers no installation telegrams; water and caloric: their job tests, through the mask).
        /// </summary>
        [Theory]
        [InlineData("module", 0x1D4C)]
        public void Installation_telegrams_start_the_radio(string family_, int radioState_)
        {
            using (var meter = new MeterStandIn(family_))
            {
                DeviceJob job = Detect(family_);

                ExecCompletedEventArgs done = Run(job, ECommandType.SendInstallationTelegrams, null);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                Assert.Equal(1, meter.Image(radioState_, 1)[0]);
            }
        }

        /// <summary>
        /// The water module's leakage time limit 24 h (R_ui16LeakageTimeLimit). (Water and caloric: their
        /// job tests, through the mask.)
        /// </summary>
        [Theory]
        [InlineData("module-water", 0x445C, new byte[] { 24, 0 })]
        public void Default_parameters_are_written(string family_, int address_, byte[] expected_)
        {
            using (var meter = new MeterStandIn(family_))
            {
                DeviceJob job = Detect(family_);

                ExecCompletedEventArgs done = Run(job, ECommandType.StandardParameterize, ReadParameters(job, false));

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                Assert.Equal(expected_, meter.Image(address_, expected_.Length));
            }
        }

        /// <summary>
        /// The mask's multi-configure page with one parameter changed: the customer location of a water
        /// module (R_ud32CustomerLocation; configured through its mask in ModuleJobTests). (Water:
        /// WaterJobTests; heat cost allocator: CaloricJobTests.)
        /// </summary>
        [Theory]
        [InlineData("module-water", EDataItem.InstallationLocationIdW, 1234, 0x4462, new byte[] { 0xD2, 0x04, 0, 0 })]
        public void A_changed_parameter_is_written(string family_, EDataItem id_, int value_, int address_, byte[] expected_)
        {
            using (var meter = new MeterStandIn(family_))
            {
                DeviceJob job = Detect(family_);

                ExecCompletedEventArgs done = MultiConfigure(job, id_, value_);

                Assert.Equal(DefaultExitCondition.EExitCode.DataReady, done.ExitCode);
                Assert.Empty(job.Errors);
                Assert.Equal(expected_, meter.Image(address_, expected_.Length));
            }
        }
    }
}
