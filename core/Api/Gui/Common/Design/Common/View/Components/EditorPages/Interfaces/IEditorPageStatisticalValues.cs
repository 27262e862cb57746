/*
 * Declares the contract for an editor page of statistical values: one ILabelEditor for
 * DateOfLastMonthEnd and fourteen numbered monthly editors, all get-only, plus page and help
 * behaviour from IEditorPageBase, IHelpPageRange and IHelpPageSpecific.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces
{
    /// <summary>
    /// EditorPage including Statistical Values.
    /// </summary>
    public interface IEditorPageStatisticalValues : IEditorPageBase, IHelpPageRange, IHelpPageSpecific
    {
        ILabelEditor DateOfLastMonthEnd { get; }
        /// <summary>
        /// There are fourteen monthly editors, numbered 01 to 14. The two-digit, zero-padded suffix
        /// keeps name order equal to numeric order, so StatisticValueMonth10 sorts after
        /// StatisticValueMonth09 rather than right after StatisticValueMonth01.
        /// </summary>
        ILabelEditor StatisticValueMonth01 { get; }
        ILabelEditor StatisticValueMonth02 { get; }
        ILabelEditor StatisticValueMonth03 { get; }
        ILabelEditor StatisticValueMonth04 { get; }
        ILabelEditor StatisticValueMonth05 { get; }
        ILabelEditor StatisticValueMonth06 { get; }
        ILabelEditor StatisticValueMonth07 { get; }
        ILabelEditor StatisticValueMonth08 { get; }
        ILabelEditor StatisticValueMonth09 { get; }
        ILabelEditor StatisticValueMonth10 { get; }
        ILabelEditor StatisticValueMonth11 { get; }
        ILabelEditor StatisticValueMonth12 { get; }
        ILabelEditor StatisticValueMonth13 { get; }
        ILabelEditor StatisticValueMonth14 { get; }
    }
}
