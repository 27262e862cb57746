/*
 * Shows the KQ item through the common refresh. When an editor is attached, a device condition
 * built from the current collection makes the editor visible only for the WHE3 or WHE4 algorithm.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class KqDataPoint : CommonDataPoint {
        public KqDataPoint(ILabelEditor editor_) : base(EDataItem.MIU_WHEE_CI_KQ, editor_) {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if(Editor != null) {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);

                Editor.Visible = dc.IsWhe3Algorithm || dc.IsWhe4Algorithm;
            }
        }
    }
}
