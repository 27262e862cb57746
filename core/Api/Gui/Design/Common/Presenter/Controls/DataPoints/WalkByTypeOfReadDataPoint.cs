/*
 * Turns the walk-by mode item into a localized reading interval, and shows the editor only in
 * walk-by mode.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints
{
    public sealed class WalkByTypeOfReadDataPoint : EditorDataPoint
    {
        public WalkByTypeOfReadDataPoint(ILabelEditor editor_) : base(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_MODE, editor_)
        {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if(UdfObject != null && UdfObject.Valid)
            {
                // Native 0 reads as yearly and 1 as monthly. Any other value blanks the text.
                switch(this.Native) {
                    case 0:
                        Value = MultiLangBase<ml>.ml_string(82, "yearly");
                        break;
                    case 1:
                        Value = MultiLangBase<ml>.ml_string(83, "monthly");
                        break;
                    default:
                        Value = String.Empty;
                        break;
                }

                // The permanent walk-by check runs after the switch and overrides it, so native 1
                // with permanent walk-by shows "daily".
                if(UdfCollection != null) {
                  bool isWalkByPermanent = UdfCollection.IsWalkByPermanent();
                  if(isWalkByPermanent) {
                    Value = MultiLangBase<ml>.ml_string(94, "daily");
                  }
                }
            }

            // Visibility is set even when the item is missing or invalid. In that case Value keeps
            // the base refresh's text.
            if (this.Editor != null)
            {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);
                this.Editor.Visible = dc.IsWalkByMode;
            }
        }
    }
}
