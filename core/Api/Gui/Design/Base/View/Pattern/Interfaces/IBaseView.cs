/*
 * A view that can be shown, is tied to a BaseModel and flags device interaction. It can also
 * switch its close button on or off, and each of those calls returns a bool.
 */
using System;
using Taldetec.Api.Gui.Design.Base.Model.Pattern;

namespace Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces
{
  public interface IBaseView
  {
    bool IsDeviceInteraction
    {
      get;
      set;
    }

    BaseModel Model
    {
      get;
      set;
    }

    void Show();

    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);

    bool EnableCloseButton(bool enable_);
    bool EnableCloseButton();
    bool DisableCloseButton();
  }
}
