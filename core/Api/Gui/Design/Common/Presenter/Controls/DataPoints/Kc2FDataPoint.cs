/*
 * Shows the Kc2F item. After each refresh, its editor is visible only for WHE3 or WHE4 algorithm
 * devices that are both dual-sensor and compact. For a visible editor, three raw values are
 * checked. If any lies outside its range, the status becomes unknown and the text becomes the
 * item's invalid representation, or empty when there is no item.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class Kc2FDataPoint : CommonDataPoint {
        public Kc2FDataPoint(ILabelEditor editor_) : base(EDataItem.MIU_WHEE_CI_Kc2F, editor_) {
            InitInstance();
        }

        private void InitInstance() {
        }
 
        protected override void OnRefreshData() {
            base.OnRefreshData();

            if(Editor != null) {
                IDeviceCondition dc = new DeviceCondition(UdfCollection);

                Editor.Visible = (dc.IsWhe3Algorithm || dc.IsWhe4Algorithm) && (dc.IsDualSensor && dc.IsCompactType);
                if(Editor.Visible) {
                    int meanWareType = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MEANWARE_TYPE, EDataItem.MIU_WHEE_AI_INFO_WATER_INDIC_VALUE);
                    int sensorType = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MAX_ENERGY, EDataItem.MIU_WHEE_AI_INFO_Z_SHIFT);

                    int iCalcLineSource = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MEANWARE_TYPE, EDataItem.MIU_WHEE_CI_VALVECALC_WHEE_AI_INFO_ENERGY_HOT_SCALE);

                    // A zero calculation-line source forces the sensor value to 0, so an
                    // out-of-range sensor reading is then ignored.
                    if(iCalcLineSource == 0) {
                        sensorType = 0;
                    }

                    int indicValue = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_LOW_TEMP_DIFF, EDataItem.MIU_WHEE_AI_INFO_REACT_RATE_CORR_FACTOR);

                    // Allowed ranges are mean-ware type 2 to 4 and sensor and indicator values 0
                    // or 1; for example, type 1 alone fails. When all pass, status and value stay
                    // as the base refresh set them.
                    if((meanWareType < 2 || meanWareType > 4) || ((sensorType < 0) || (sensorType > 1) || ((indicValue < 0) || (indicValue > 1)))) {
                        Status = EditorStateValues.Unknown;
                        if(UdfObject != null) {
                            Value = UdfObject.GetInvalidValueRepresentation();
                        }
                        else {
                            Value = string.Empty;
                        }
                    }
                }
            }
        }
    }
}
