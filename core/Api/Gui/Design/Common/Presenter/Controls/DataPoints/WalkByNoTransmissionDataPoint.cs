/*
 * Lists the weekdays flagged in seven walk-by day items as one localized string, shown only in
 * walk-by mode. Each refresh clears the shared _noTransmissionDays buffer. AddDayOfWeekName then
 * appends the short name of every day whose integer item equals 1, from Monday to Sunday. When
 * nothing was added, a localized "None" is used. For example, flags on Monday and Friday give
 * those two short names joined by " | ".
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class WalkByNoTransmissionDataPoint : VirtualDataPoint {
        /// <summary>
        /// This is rebuilt from empty on each visible refresh. It is used between the
        /// AddDayOfWeekName calls of one refresh and the assignment to Value.
        /// </summary>
        private string _noTransmissionDays;

        public WalkByNoTransmissionDataPoint(ILabelEditor editor) : base(editor) {
            _noTransmissionDays = string.Empty;
        }

        private void AddDayOfWeekName(DataItemValueBase di_, DayOfWeek dow_)
        {
            // A missing item, a non-integer item or any value other than 1 adds nothing.
            DataItemInteger diValue = di_ as DataItemInteger;
            if(diValue != null && diValue.ItemValue == 1)
            {            
                // join parts by '|'
                if(_noTransmissionDays.Length > 0)
                {
                _noTransmissionDays += " | ";
                }                
                _noTransmissionDays += TaldetecDateTimeFormatHelper.GetDayOfWeekNameShort(dow_);
            }
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();
            
            if (Editor!= null)
            {
                IDeviceCondition dc = new DeviceCondition(this.UdfCollection);

                Editor.Visible = dc.IsWalkByMode;
                if(this.Editor.Visible) {
                    // Clearing first keeps names from an earlier refresh from being appended
                    // again.
                    this._noTransmissionDays = string.Empty;

                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_MON), DayOfWeek.Monday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_TUE), DayOfWeek.Tuesday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_WED), DayOfWeek.Wednesday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_THU), DayOfWeek.Thursday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_FRI), DayOfWeek.Friday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_SAT), DayOfWeek.Saturday);
                    this.AddDayOfWeekName(GetUdfObject(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_CI_WALK_WALKBY_SUN), DayOfWeek.Sunday);
                    
                    if(string.IsNullOrEmpty(_noTransmissionDays)) {
                        _noTransmissionDays = MultiLangBase<ml>.ml_string(1, "None");
                    }

                    // When the editor is hidden, Value and Status are left as the base refresh set
                    // them.
                    Value = _noTransmissionDays;
                    Status = EditorStateValues.Expected;
                }
            }
        }
    }
}
