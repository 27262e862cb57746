/*
 * Contract for a device information editor page: the shared editor page, panel, visibility,
 * enabled and help page members, plus one device name editor.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces
{
  public interface IModuleEditorPageDeviceInformation : IEditorPageBase, Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces.IPanelBase, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyVisible, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyEnabled, IHelpPageRange, IHelpPageSpecific
  {
    ILabelEditor DeviceName { get; }
  }
}
