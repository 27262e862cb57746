/*
 * Declares the contract for an editor page showing common device parameters, each exposed as a
 * get-only ILabelEditor, on top of the page and help behaviour inherited from IEditorPageBase,
 * IHelpPageSpecific and IHelpPageRange. Through this interface callers can read the editors but
 * cannot replace them.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including Common Device Parameters.
    /// </summary>
    public interface IEditorPageDeviceInformation : IEditorPageBase, IHelpPageSpecific, IHelpPageRange
    {
        /// <summary>
        /// Sixteen editors are declared here, from DeviceName through OpenDate3, and every
        /// implementing page has to provide a getter for each one, so adding a member changes all
        /// implementations.
        /// </summary>
        ILabelEditor DeviceName { get; }
        ILabelEditor MeasureAlgorithm { get; }
        ILabelEditor SensorType { get; }
        ILabelEditor SensorCategory { get; }
        ILabelEditor KLevel { get; }
        ILabelEditor Kchf { get; }
        ILabelEditor Kc2F { get; }
        ILabelEditor Kq { get; }
        ILabelEditor SummerMonth { get; }
        ILabelEditor WheelCounterBehavior { get; }
        ILabelEditor SuppressBatteryWarning { get; }
        ILabelEditor ShowPlainText { get; }
        ILabelEditor SuppressValueDuringError { get; }
        ILabelEditor OpenDate1 { get; }
        ILabelEditor OpenDate2 { get; }
        ILabelEditor OpenDate3 { get; }
    }
}
