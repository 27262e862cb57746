/*
 * A disposable source of commands: GetCommand returns the CommandBase for an ECommandType, and pre
 * and post hooks join control creation.
 */
using System;

using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Commands.Interfaces
{
  public interface ICommandManager : IDisposable
  {
    CommandBase GetCommand(Api.Common.Commands.ECommandType cmdType_);

    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);
  }
}
