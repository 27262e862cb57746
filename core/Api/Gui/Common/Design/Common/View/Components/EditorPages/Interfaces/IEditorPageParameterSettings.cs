/*
 * Declares an editor page that exposes one get-only IPropertyGridControlBase, the same member
 * shape as the multi-parameter page, and the order of its base interfaces does not change the
 * contract.
 */
using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including ParameterSettings.
    /// </summary>
    public interface IEditorPageParameterSettings : IEditorPageBase, IHelpPageRange, IHelpPageSpecific
    {
        IPropertyGridControlBase PropertyGrid { get; }
    }
}
