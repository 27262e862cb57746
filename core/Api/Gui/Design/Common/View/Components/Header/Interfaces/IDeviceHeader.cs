/*
 * Declares a header panel with an inner panel, title and value labels, and a radio state picture.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces
{
    public interface IDeviceHeader : IPanelBase
    {
        IPanelBase InnerContainer { get; }

        ILabelBase Title { get; }
        ILabelBase Value { get; }
        /// <summary>
        /// The picture's Value is a RadioStates, where names such as NoCompatible and Off3 are
        /// aliases of RadioNotAvailable and RadioDisabled.
        /// </summary>
        IHeaderRadioState RadioState { get; }
    }
}
