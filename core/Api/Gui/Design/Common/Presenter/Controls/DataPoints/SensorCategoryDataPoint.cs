/*
 * Turns the Z_SHIFT item in the MAX_ENERGY container into a localized single-sensor or
 * double-sensor label. A native value of -1 clears the text and marks an unexpected error, while 0
 * and 1 pick a translated label. Any other value, or a missing or invalid item, keeps the base
 * refresh's text.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class SensorCategoryDataPoint : EditorDataPoint {
        public SensorCategoryDataPoint(ILabelEditor editor) : base(EDataItem.MIU_WHEE_AI_INFO_MAX_ENERGY, EDataItem.MIU_WHEE_AI_INFO_Z_SHIFT, editor) {
            InitInstance();
        }

        private void InitInstance() {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if(UdfObject != null && UdfObject.Valid) {
                if(Native == -1) {
                    Value = string.Empty;
                    Status = EditorStateValues.UnexpectedError;
                    return;
                }

                // Matching uses the value formatted with no decimals. A value that formats to
                // neither "0" nor "1" leaves sRes empty, so Value is not replaced.
                var s = string.Format("{0:0}", Native);
                var sRes = string.Empty;
                switch (s) {
                    case "0":
                        sRes = MultiLangBase<ml>.ml_string(57, "Single-sensor");
                        break;
                    case "1":
                        sRes = MultiLangBase<ml>.ml_string(58, "Double-sensor");
                        break;
                }
                
                if(!string.IsNullOrEmpty(sRes)) Value = sRes;
            }
        }
    }
}
