#region Using Directives
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
#endregion // Using Directives

namespace Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.DataManagement
{
    /// <summary>
    /// CaloricSectionInformation
    /// </summary>
    public class CaloricSectionInformation
    {
        /// <summary>
        /// MeasureAlgorithm
        /// </summary>
        public IEditorDataPoint MeasureAlgorithm { get; set; }
        /// <summary>
        /// SensorType
        /// </summary>
        public IEditorDataPoint SensorType { get; set; }
        /// <summary>
        /// SensorCategory
        /// </summary>
        public IEditorDataPoint SensorCategory { get; set; }
        /// <summary>
        /// KLevel
        /// </summary>
        public IEditorDataPoint KLevel { get; set; }
        /// <summary>
        /// KCHF
        /// </summary>
        public IEditorDataPoint KCHF { get; set; }
        /// <summary>
        /// KC2F
        /// </summary>
        public IEditorDataPoint KC2F { get; set; }
        /// <summary>
        /// KQ
        /// </summary>
        public IEditorDataPoint KQ { get; set; }
        /// <summary>
        /// SummerMonth
        /// </summary>
        public IEditorDataPoint SummerMonth { get; set; }
        /// <summary>
        /// WheelCounterBehavior
        /// </summary>
        public IEditorDataPoint WheelCounterBehavior { get; set; }

        /// <summary>
        /// SuppressBatteryWarning
        /// </summary>
        public IEditorDataPoint SuppressBatteryWarning { get; set; }
        /// <summary>
        /// ShowPlainText
        /// </summary>
        public IEditorDataPoint ShowPlainText { get; set; }
        /// <summary>
        /// SuppressValueDuringError
        /// </summary>
        public IEditorDataPoint SuppressValueDuringError { get; set; }
        /// <summary>
        /// OpenDate1
        /// </summary>
        public IEditorDataPoint OpenDate1 { get; set; }
        /// <summary>
        /// OpenDate2
        /// </summary>
        public IEditorDataPoint OpenDate2 { get; set; }
        /// <summary>
        /// OpenDate3
        /// </summary>
        public IEditorDataPoint OpenDate3 { get; set; }
    }
}
