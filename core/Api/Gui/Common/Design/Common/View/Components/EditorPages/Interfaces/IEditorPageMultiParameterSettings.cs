/*
 * Declares an editor page whose only own member is a get-only IPropertyGridControlBase, with page
 * and help behaviour from IEditorPageBase, IHelpPageSpecific and IHelpPageRange.
 */
using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including MultiParameterSettings.
    /// </summary>
    public interface IEditorPageMultiParameterSettings : IEditorPageBase, IHelpPageSpecific, IHelpPageRange
    {
        IPropertyGridControlBase PropertyGrid { get; }
    }
}
