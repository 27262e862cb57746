/*
 * Declares the contract for an editor page of radio settings, each exposed as a get-only
 * ILabelEditor, together with the page and help behaviour inherited from its three base
 * interfaces.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including RadioSettings.
    /// </summary>
    public interface IEditorPageRadioSettings : IEditorPageBase, IHelpPageRange, IHelpPageSpecific
    {
        /// <summary>
        /// Six editors in all: two named with the Rf prefix, followed by four named with WalkBy.
        /// </summary>
        ILabelEditor RfMode { get; }
        ILabelEditor RfSystem { get; }
        ILabelEditor WalkByTypeOfRead { get; }
        ILabelEditor WalkByDelayDays { get; }
        ILabelEditor WalkByHours { get; }
        ILabelEditor WalkByNoTransmission { get; }
    }
}
