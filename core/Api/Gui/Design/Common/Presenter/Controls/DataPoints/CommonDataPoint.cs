using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    /// <summary>
    /// Data point that shows a data item as it is: title, value, unit and state go to its editor
    /// on every refresh. The editor may be null for a point that only reads its item.
    /// </summary>
    public class CommonDataPoint : EditorDataPoint {
        public CommonDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_, editor_) {
        }

        public CommonDataPoint(EDataItem containerId_, EDataItem dataItemId_, ILabelEditor editor_) : base(containerId_, dataItemId_, editor_) {
        }
    }
}
