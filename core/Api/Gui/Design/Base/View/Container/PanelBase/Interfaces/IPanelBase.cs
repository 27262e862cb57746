/*
 * A panel with visibility, an enabled state and an AutoResize switch, which joins control creation
 * through pre and post hooks.
 */
using System;

using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces
{
  public interface IPanelBase : IPropertyVisible, IPropertyEnabled
  {
    #region Property

    bool AutoResize { get; set; }

    #endregion Property

    #region Methods

    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);

    #endregion Methods
  }
}
