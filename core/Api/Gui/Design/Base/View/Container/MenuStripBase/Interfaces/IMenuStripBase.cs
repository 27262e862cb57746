/*
 * A menu strip whose visibility and enabled state can be set, and which joins control creation
 * through pre and post hooks.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces
{
  public interface IMenuStripBase : IPropertyVisible, IPropertyEnabled
  {
    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);
  }
}
