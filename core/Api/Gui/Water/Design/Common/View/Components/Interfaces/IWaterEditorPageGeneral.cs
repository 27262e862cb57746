/*
 * Declares the editor contract for the water general page; its two label editors pair with the
 * ArticleNumber and Leakage texts of the general page localization node.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces
{
    /// <summary>
    /// General page contract extending the shared general page with article number and leakage
    /// editors.
    /// </summary>
    public interface IWaterEditorPageGeneral : IEditorPageGeneral, IEditorPageBase, IPanelBase, IPropertyVisible, IPropertyEnabled, IHelpPageRange, IHelpPageSpecific
    {
        #region EDITOR_PROPERTIES

        /// <summary>
        /// Exposed getter-only, so callers can read the editor but cannot replace it through this
        /// contract.
        /// </summary>
        ILabelEditor ArticleNumber { get; }
        /// <summary>
        /// Leakage also appears on the meter readings page, where it is split into separate date
        /// and duration editors.
        /// </summary>
        ILabelEditor Leakage { get; }

        #endregion EDITOR_PROPERTIES
    }
}
