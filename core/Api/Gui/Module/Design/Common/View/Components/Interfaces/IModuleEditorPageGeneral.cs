/*
 * Contract for a general editor page that adds six label editors to the common general-page
 * contract, together with panel, visibility, enabled and help page members.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces
{
  public interface IModuleEditorPageGeneral : Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageGeneral, IEditorPageBase, Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces.IPanelBase, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyVisible, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyEnabled, IHelpPageRange, IHelpPageSpecific
  {
    /// <summary>
    /// Every member here is a getter only, so callers can read the editors but cannot replace them.
    /// </summary>
    ILabelEditor ArticleNumber { get; }

    ILabelEditor Leakage { get; }

    ILabelEditor ChanSerialNumber { get; }

    ILabelEditor ChanLocation { get; }

    ILabelEditor ErrorDateCh { get; }

    ILabelEditor ErrorCodeCh { get; }
  }
}
