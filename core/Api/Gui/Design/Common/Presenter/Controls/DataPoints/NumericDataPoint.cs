/*
 * Adds a custom numeric format to the common data point. On refresh, a valid item's native value
 * is printed invariantly, parsed back as a double and formatted with the stored format string in
 * the current UI culture. Subclasses read the format through FormatString.
 */
using System;
using System.Globalization;
using System.Threading;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public class NumericDataPoint : CommonDataPoint {    
        private string _formatString;
        protected string FormatString {
            get {
                return _formatString;
            }
            private set {
                if(value == null) throw new ArgumentNullException("value");
                _formatString = value;
            }
        }

        public NumericDataPoint(EDataItem dataItemId_, ILabelEditor editor_, string format_) : base(dataItemId_, editor_) {
            InitInstance(format_);
        }

        public NumericDataPoint(EDataItem containerId_, EDataItem dataItemId_, ILabelEditor editor_, string format_) : base(containerId_, dataItemId_, editor_) {
            InitInstance(format_);
        }

        private void InitInstance(string format_) {
            // A null or empty format falls back to "0", which rounds to a whole number, so 12.6
            // shows as "13". The setter rejects only null.
            FormatString = (string.IsNullOrEmpty(format_)) ? "0" : format_;
        }
        
        protected override void OnRefreshData() {
            base.OnRefreshData();
            
            if(UdfObject != null && UdfObject.Valid) {
                double d;
                // If parsing fails, Value keeps what the base refresh set.
                if(Double.TryParse(Native.ToString(CultureInfo.InvariantCulture), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d)) {
                    IFormatProvider ic = Thread.CurrentThread.CurrentUICulture;
                    Value = d.ToString(FormatString, ic);
                }
            }
        }
    }
}
