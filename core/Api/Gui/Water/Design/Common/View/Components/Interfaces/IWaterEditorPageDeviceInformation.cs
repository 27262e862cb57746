/*
 * Describes a water device-information editor page: the standard editor page, panel, visibility,
 * enabled and help page contracts plus two read-only label editors, one for the device name and
 * one for the current flow.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces
{
    public interface IWaterEditorPageDeviceInformation : IEditorPageBase, IPanelBase, IPropertyVisible, IPropertyEnabled, IHelpPageRange, IHelpPageSpecific
    {
        #region EDITOR_PROPERTIES

        ILabelEditor DeviceName { get; }

        ILabelEditor CurrentFlow { get; }

        #endregion EDITOR_PROPERTIES
    }
}
