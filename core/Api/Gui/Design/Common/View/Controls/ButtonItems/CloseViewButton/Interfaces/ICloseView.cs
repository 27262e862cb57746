using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton.Interfaces
{
    /// <summary>
    /// Button that closes the form it stands on.
    /// </summary>
    public interface ICloseView : IActionButtonBase
    {
    }
}
