/*
 * Shows the KLEVEL item as a formatted number. After each refresh, it makes the editor visible
 * only when a device condition built from the current item collection reports the 202 algorithm.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class KLevelDataPoint : NumericDataPoint {
        public KLevelDataPoint(ILabelEditor editor_, string format_) : base(EDataItem.MIU_WHEE_CI_KLEVEL, editor_, format_) {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            // Without an editor, only the value is refreshed.
            if(Editor != null) {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);

                Editor.Visible = dc.Is202Algorithm;
            }
        }
    }
}
