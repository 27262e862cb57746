/*
 * Displays a fixed number and unit given at construction instead of device data. The base is bound
 * to no data item. Each refresh overwrites the result with the stored value, formatted by the
 * inherited format string in the current UI culture, plus the stored unit and an expected status.
 */
using System;
using System.Threading;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class StaticNumericDataPoint : NumericDataPoint {
        public double StaticValue { get; private set; }
        public string StaticUnit { get; private set; }
        
        public StaticNumericDataPoint(double staticValue, ILabelEditor editor, string format, string staticUnit) : base(EDataItem.None, editor, format) {
            InitInstance(staticValue, staticUnit);
        }

        private void InitInstance(double staticViewValue, string staticViewUnit) {
            StaticValue = staticViewValue;
            StaticUnit = staticViewUnit;
        }
        
        protected override void OnRefreshData() {
            base.OnRefreshData();
            
            IFormatProvider ic = Thread.CurrentThread.CurrentUICulture;
            Value = StaticValue.ToString(FormatString, ic);
            Unit = StaticUnit;
            Status = EditorStateValues.Expected;
        }
    }
}
