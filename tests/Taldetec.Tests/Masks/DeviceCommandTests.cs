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

            public CountingRemote() : base(ECommandId.ReadData, EState.ENABLED) { }

            protected override void Execute() => Runs++;
        }

        private static DeviceCommand CreateReadCommand(CommandRemote remote_)
        {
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
            command.MaximumSteps = steps_;
            var states = new List<PresentationState>();
            ((ICommandEvents)command).StateChanged += (s, e) => states.Add(e.Status);

            ((ICommandExecutor)command).Execute();

            Xunit.Assert.Equal(runs_, remote.Runs);
            Xunit.Assert.Contains(state_, states);
        }
    }
}
