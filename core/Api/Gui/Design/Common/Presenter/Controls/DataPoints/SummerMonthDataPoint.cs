/*
 * Shows the SUMMER_DIM item through the common refresh. When an editor is attached, a device
 * condition built from the current item collection makes it visible only if summer suppression is
 * allowed.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class SummerMonthDataPoint : CommonDataPoint {
        public SummerMonthDataPoint(ILabelEditor editor) : base(EDataItem.MIU_WHEE_CI_SUMMER_DIM, editor) {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if (Editor != null) {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);
                Editor.Visible = dc.IsSummerSuppressionAllowed;
            }
        }
    }
}
