using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    /// <summary>
    /// Shows the leakage detection setting of the device.
    /// </summary>
    public sealed class LeakageDataPoint : EditorDataPoint {
        public LeakageDataPoint(ILabelEditor editor_) : base(EDataItem.LeakageDetection, editor_) {
        }
    }
}
