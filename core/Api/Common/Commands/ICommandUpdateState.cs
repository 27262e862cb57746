/*
 * Lets an object take over data and state from another command.
 */
namespace Taldetec.Api.Common.Commands
{
  public interface ICommandUpdateState
  {
    void UpdateFrom(Command updateCommand, Command.ECommandState commandState);
  }
}
