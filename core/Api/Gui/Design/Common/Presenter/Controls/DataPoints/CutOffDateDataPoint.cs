/*
 * Passes the data item id and the label editor unchanged to CommonDataPoint and adds no behaviour
 * of its own.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    /// <summary>
    /// Shows a cut-off date item.
    /// </summary>
    public sealed class CutOffDateDataPoint : CommonDataPoint {
        public CutOffDateDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_, editor_) {
        }
    }
}
