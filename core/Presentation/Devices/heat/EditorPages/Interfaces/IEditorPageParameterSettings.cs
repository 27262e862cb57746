using Taldetec.Api.GuiItems;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.EditorPages.Interfaces
{
    /// <summary>
    /// Interface of the parameter settings page.
    /// </summary>
    public interface IEditorPageParameterSettings
        // Base Interface
        : IBaseEditorPage
    {
        /// <summary>
        /// Gets the property grid control.
        /// </summary>
        IPropertyGridUserControl PropertyGrid { get; }
    }
}
