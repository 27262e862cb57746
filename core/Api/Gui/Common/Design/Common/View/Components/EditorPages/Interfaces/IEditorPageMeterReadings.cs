/*
 * Declares the contract for an editor page exposing four get-only ILabelEditor members for meter
 * readings and cut-off values, plus the page and help behaviour inherited from IEditorPageBase,
 * IHelpPageSpecific and IHelpPageRange.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including MeterReadings.
    /// </summary>
    public interface IEditorPageMeterReadings : IEditorPageBase, IHelpPageSpecific, IHelpPageRange
    {
        ILabelEditor CurrentMeterReadingValue { get; }
        ILabelEditor LastCutOffDate { get; }
        ILabelEditor LastCutOffValue { get; }
        ILabelEditor CutOffDate { get; }
    }
}
