/*
 * A disposable model that joins control creation through pre and post hooks and runs CommandBase
 * commands.
 */
using System;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;

namespace Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces
{
  public interface IBaseModel : IDisposable
  {
    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);


    void RunCommand(CommandBase cmd_);
  }
}
