/*
 * Reformats the bound item with exactly as many decimals as its format attribute asks for, in the
 * current UI culture, and attaches its measure unit. A missing or invalid item, or one without
 * such an attribute, keeps whatever the base refresh produced.
 */
using System;
using System.Globalization;
using System.Threading;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public class MaxMinTempDataPoint : EditorDataPoint {
        public MaxMinTempDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_, editor_) {
            InitInstance();
        }

        private void InitInstance() {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            if(UdfObject == null) {
                return;
            }

            if(!UdfObject.Valid) {
                return;
            }

            FormatValueAttribute fva = TypeConverterHelper.GetFormatValueAttribute(UdfObject);
            if(fva != null) {
                // The zero string caps the decimals, so DecimalPlaces must be 0 to 16. For 2
                // places the pattern is "{0:0.00}", so 3.14159 shows as "3.14", or "3,14" in a
                // comma-decimal culture.
                string sDecimalPlaces = "0000000000000000";
                sDecimalPlaces = sDecimalPlaces.Substring(0, fva.DecimalPlaces);
                CultureInfo ci = Thread.CurrentThread.CurrentUICulture;

                sDecimalPlaces = "0." + sDecimalPlaces;

                string fDecimalPlaces = "{0:" + sDecimalPlaces + "}";

                Value = String.Format(ci, fDecimalPlaces, UdfObject.Value);
                
                Unit = UdfObject.GetMeasureUnitInCorrectForm();
            }
        }
    }
}
