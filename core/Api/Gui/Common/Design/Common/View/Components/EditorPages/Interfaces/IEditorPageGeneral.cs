/*
 * Declares the contract for an editor page of general parameters, each offered as a get-only
 * ILabelEditor, with page and help behaviour taken from IEditorPageBase, IHelpPageSpecific and
 * IHelpPageRange.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including General parameters.
    /// </summary>
    public interface IEditorPageGeneral : IEditorPageBase, IHelpPageSpecific, IHelpPageRange
    {
        /// <summary>
        /// Nine editors run from SerialNumber to ErrorCode, and every implementing page must supply
        /// a getter for each of them.
        /// </summary>
        ILabelEditor SerialNumber { get; }
        ILabelEditor InstallationLocation { get; }
        ILabelEditor SoftwareVersion { get; }
        ILabelEditor Medium { get; }
        ILabelEditor InstallationDate { get; }
        ILabelEditor BatteryRestTime { get; }
        ILabelEditor DeviceDate { get; }
        ILabelEditor ErrorDate { get; }
        ILabelEditor ErrorCode { get; }
    }
}
