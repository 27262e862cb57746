/*
 * Shows the DAY_END_WALKBY item through the common refresh. When an editor exists, it is visible
 * only in walk-by mode, and its text box receives the refreshed Value directly.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class WalkByHoursDataPoint : CommonDataPoint {
        public WalkByHoursDataPoint(ILabelEditor editor) : base(EDataItem.MIU_WHEE_CI_DAY_END_WALKBY, editor) {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if (Editor != null) {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);
                Editor.Visible = dc.IsWalkByMode;
                Editor.Value.Text = Value;
            }
        }
    }
}
