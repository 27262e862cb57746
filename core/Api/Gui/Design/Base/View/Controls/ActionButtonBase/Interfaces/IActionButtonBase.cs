/*
 * A button with visibility, an enabled state, writable text and a click event, plus the Keys value
 * tied to its action.
 */
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces
{
  public interface IActionButtonBase : IPropertyVisible, IPropertyEnabled, IPropertyTextWR, IPropertyClick
  {
    #region Property

    Keys ActionKeycode { get; set; }

    #endregion Property
  }
}
