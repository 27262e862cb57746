/*
 * A tool strip with visibility and an enabled state that joins control creation through pre and
 * post hooks.
 */
using System;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase.Interfaces
{
  public interface IToolStripBase : IPropertyVisible, IPropertyEnabled
  {
    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);
  }
}
