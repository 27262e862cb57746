/*
 * Builds the internal ReadDeviceCommand by reflection around a CommandRemote that only counts its
 * Execute calls. It checks that the command runs the remote with 5 steps and is cancelled with 0,
 * and that an async run cancelled at its end still allows the next run. It also checks how the
 * heat result analyzer turns an error's severity into a status image.
 */
namespace Taldetec.Tests.Masks
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Presentation.Commands.Interfaces;
    using Taldetec.Presentation.Devices.Commands.Base;
    using PresentationState = Taldetec.Presentation.Commands.ECommandState;

    /// <summary>
    /// A device command of the mask runs its session command only once the mask has given it a
    /// step count; without one the run is cancelled.
    /// </summary>
    public class DeviceCommandTests
    {
        private sealed class CountingRemote : CommandRemote
        {
            public int Runs;

            /// <summary>
            /// Registered as ReadData and enabled, so the command wrapping it is able to run it.
            /// </summary>
            public CountingRemote() : base(ECommandId.ReadData, EState.ENABLED) { }

            /// <summary>
            /// Counts the runs instead of talking to a device.
            /// </summary>
            protected override void Execute() => Runs++;
        }

        private static DeviceCommand CreateReadCommand(CommandRemote remote_)
        {
            // ReadDeviceCommand is not public, so it is found by name and built through its
            // non-public constructor that takes the remote.
            var type = typeof(DeviceCommand).Assembly.GetType("Taldetec.Presentation.Devices.Commands.ReadDeviceCommand");
            return (DeviceCommand)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { remote_ }, null);
        }

        [Xunit.Theory]
        [Xunit.InlineData(0, 0, PresentationState.Cancelled)]
        [Xunit.InlineData(5, 1, PresentationState.ExecutingAsync)]
        public void TheStepCountDecidesWhetherTheSessionCommandRuns(int steps_, int runs_, PresentationState state_)
        {
            var remote = new CountingRemote();
            var command = CreateReadCommand(remote);
            // With 0 steps the run ends as Cancelled and the remote never runs; with 5 the remote
            // runs once and the command reports ExecutingAsync.
            command.MaximumSteps = steps_;
            var states = new List<PresentationState>();
            ((ICommandEvents)command).StateChanged += (s, e) => states.Add(e.Status);

            ((ICommandExecutor)command).Execute();

            Xunit.Assert.Equal(runs_, remote.Runs);
            Xunit.Assert.Contains(state_, states);
        }

        [Xunit.Fact]
        public void AnAsyncRunCancelledAtItsFinishLeavesTheCommandReadyForTheNextRun()
        {
            var remote = new CountingRemote();
            var command = CreateReadCommand(remote);
            command.MaximumSteps = 5;
            ((ICommandEvents)command).Executed += (s, e) => e.Cancel = true;

            ((ICommandExecutor)command).Execute();
            ((ICommandExecutor)command).FinishedAsyncExec();
            ((ICommandExecutor)command).Execute();

            Xunit.Assert.Equal(2, remote.Runs);
        }

        /// <summary>
        /// The heat mask's result of a read that ends with an error: a fatal error shows the bad
        /// status, a comment the mild warned one.
        /// </summary>
        [Xunit.Theory]
        [Xunit.InlineData(Taldetec.Api.Core.ErrorEventArgs.ESeverity.FatalError, Presentation.Devices.Controls.StatusImageStates.Bad)]
        [Xunit.InlineData(Taldetec.Api.Core.ErrorEventArgs.ESeverity.Comment, Presentation.Devices.Controls.StatusImageStates.Warned)]
        public void TheHeatResultOfAReadErrorFollowsItsSeverity(Taldetec.Api.Core.ErrorEventArgs.ESeverity severity_, Presentation.Devices.Controls.StatusImageStates status_)
        {
            // The analyzer and its interface are internal, so they are looked up by name and their
            // members are called through the interface.
            Type analyzerType = typeof(DeviceCommand).Assembly.GetType("Taldetec.Presentation.Devices.heat.Pattern.Presenter.HeatResultAnalyzer");
            Type analyzerInterface = analyzerType.GetInterface("IHeatResultAnalyzer");
            object analyzer = Activator.CreateInstance(analyzerType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { CreateReadCommand(new CountingRemote()) }, null);

            analyzerInterface.GetMethod("SetErrorInformation").Invoke(analyzer, new object[] { severity_, "NotExpectedAnswer" });
            // The error and an Error exit state are set before Evaluate, which derives the value
            // GetResultStatus returns: Bad for FatalError and Warned for Comment.
            analyzerInterface.GetProperty("SequenceExitState").SetValue(analyzer, Presentation.Devices.Pattern.Model.BaseInteractionExit.Error);
            analyzerInterface.GetMethod("Evaluate").Invoke(analyzer, null);

            Xunit.Assert.Equal(status_, analyzerInterface.GetMethod("GetResultStatus").Invoke(analyzer, null));
        }
    }
}
