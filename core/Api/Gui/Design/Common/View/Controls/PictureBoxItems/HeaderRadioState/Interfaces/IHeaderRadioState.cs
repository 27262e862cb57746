/*
 * Declares a picture box with a read-write RadioStates Value, in which AmplitudeShiftKeyingEnabled
 * equals RadioEnabled.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.Interfaces
{
    public interface IHeaderRadioState : IPictureBoxBase, IPropertyImage
    {
        RadioStates Value { get; set; }
    }
}
