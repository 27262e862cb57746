using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    /// <summary>
    /// Shows the date of the last month end; the monthly statistic values are checked against it
    /// once its state is known.
    /// </summary>
    public sealed class DateOfLastMonthEndDataPoint : CommonDataPoint {
        public DateOfLastMonthEndDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_, editor_) {
        }
    }
}
