using System;

namespace Taldetec.Api.Common.Commands
{
  /// <summary>
  /// Interface to instantiate a command state manager.
  /// </summary>
  /// <remarks>
  /// Until now, the state manager refers always to the GUI. OEM plugins frequently need to know the main program command state.
  /// </remarks>
  public interface IStateManager
  {
    /// <summary>
    /// Checks whether the command can be executed
    /// </summary>
    /// <param name="commandId">The command ID.</param>
    /// <param name="clientCode">The client code.</param>
    /// <returns></returns>
    bool CanExecute(Enum commandId, int clientCode);
  }
} 
