/*
 * Shows the walk-by delay-time item through the common refresh. When an editor is attached, a
 * device condition built from the current item collection shows the editor only in walk-by mode.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class WalkByDelayDaysDataPoint : CommonDataPoint
    {
        public WalkByDelayDaysDataPoint(ILabelEditor editor_) : base(EDataItem.MIU_WHEE_CI_WALK_WALK_DELAY_TIME, editor_) {

        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if (Editor != null) {
                IDeviceCondition dc = new DeviceCondition(this.UdfCollection);

                Editor.Visible = dc.IsWalkByMode;
            }
        }
    }
}
