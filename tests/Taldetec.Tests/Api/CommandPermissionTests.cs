/*
 * Checks that Command.Update takes, from a PermissionCollection, the menu permission whose id
 * equals the command's id, and sets from its type whether the command is visible and whether it
 * can be executed.
 */
namespace Taldetec.Tests.Api
{
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Security;
    using Xunit;

    /// <summary>
    /// Command.Update(PermissionCollection): a menu command is shown and executable only as far as
    /// the menu permission with its command id grants.
    /// </summary>
    public class CommandPermissionTests
    {
        /// <summary>
        /// Smallest concrete command: it is bound to StartReading and does nothing when run, since
        /// only its state is tested.
        /// </summary>
        private class ReadCommand : Command
        {
            public ReadCommand()
                : base(ECommandId.StartReading, EState.None)
            {
            }

            protected override void Execute()
            {
            }
        }

        [Fact]
        public void A_show_only_permission_makes_the_command_visible_but_not_executable()
        {
            var command = new ReadCommand();
            // The StopReading entry belongs to another id, so its DefMenu type must have no effect
            // on this command.
            var permissions = new PermissionCollection
            {
                new MenuPermissionToken((int)ECommandId.StartReading, "read", PermissionToken.EType.Show),
                new MenuPermissionToken((int)ECommandId.StopReading, "stop", PermissionToken.EType.DefMenu),
            };

            command.Update(permissions);

            Assert.True(command.IsState(Command.EWorkingState.Visible));
            Assert.False(command.CanExecute);
        }
    }
}
