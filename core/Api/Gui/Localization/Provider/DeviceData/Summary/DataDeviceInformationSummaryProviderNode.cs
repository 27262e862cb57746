/*
 * Builds one set of text nodes for the device information page summary and hands each one out
 * through the summary interface. The constructor calls InitInstance, which creates all sixteen
 * nodes once. The properties then return those same instances on every read, so a caller gets the
 * same object for each entry. Every property is an explicit interface implementation, so the
 * values can be reached only through a reference typed as
 * IDataDeviceInformationSummaryProviderNode, not through the class itself.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radiator_Settings;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataDeviceInformationSummaryProviderNode : IDataDeviceInformationSummaryProviderNode
    {
        /// <summary>
        /// Most fields keep their concrete node type, while the K-value and SummerMonth fields are
        /// typed as IPropertyText. Either way each getter returns the field as IPropertyText, so
        /// every concrete type used here must implement that interface.
        /// </summary>
        private MeasureAlgorithmProviderNode _measureAlgorithm;
        private SensorTypeProviderNode _sensorType;
        private SensorCategoryProviderNode _sensorCategory;
        private IPropertyText _kFactor;
        private IPropertyText _kchf;
        private IPropertyText _kc2F;
        private IPropertyText _kq;
        private IPropertyText _summerMonth;
        private WheelCounterBehaviorProviderNode _wheelCounterBehavior;
        private SuppressBatteryWarningProviderNode _suppressBatteryWarning;
        private ShowPlainTextProviderNode _showPlainText;
        private SuppressValueDuringErrorProviderNode _suppressValueDuringError;
        private OpenDate1ProviderNode _openDate1;
        private OpenDate2ProviderNode _openDate2;
        private OpenDate3ProviderNode _openDate3;
        private DeviceNameProviderNode _deviceName;
        
        /// <summary>
        /// The getters add no logic and return the stored node as it is; the wording each entry
        /// shows comes from that node.
        /// </summary>
        IPropertyText IDataDeviceInformationSummaryProviderNode.MeasureAlgorithm { get { return _measureAlgorithm; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.SensorType { get { return _sensorType; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.SensorCategory { get { return _sensorCategory; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.KFactor { get { return _kFactor; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.Kchf { get { return _kchf; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.Kc2F { get { return _kc2F; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.Kq { get { return _kq; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.SummerMonth { get { return _summerMonth; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.WheelCounterBehavior { get { return _wheelCounterBehavior; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.SuppressBatteryWarning { get { return _suppressBatteryWarning; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.ShowPlainText { get { return _showPlainText; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.SuppressValueDuringError { get { return _suppressValueDuringError; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.OpenDate1 { get { return _openDate1; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.OpenDate2 { get { return _openDate2; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.OpenDate3 { get { return _openDate3; } }
        IPropertyText IDataDeviceInformationSummaryProviderNode.DeviceName { get { return _deviceName; } }

        /// <summary>
        /// The constructor is the only caller of the private InitInstance, so every field is set
        /// before any getter can be reached.
        /// </summary>
        public DataDeviceInformationSummaryProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Creates one node per field. Adding an entry to the interface needs a field, a getter and
        /// a line here; without the line here, that getter returns null.
        /// </summary>
        private void InitInstance()
        {
            _measureAlgorithm = new MeasureAlgorithmProviderNode();
            _sensorType = new SensorTypeProviderNode();
            _sensorCategory = new SensorCategoryProviderNode();
            _kFactor = new KFactorProviderNode();
            _kchf = new KchfProviderNode();
            _kc2F = new Kc2FProviderNode();
            _kq = new KqProviderNode();
            _summerMonth = new SummerMonthProviderNode();
            _wheelCounterBehavior = new WheelCounterBehaviorProviderNode();
            _suppressBatteryWarning = new SuppressBatteryWarningProviderNode();
            _showPlainText = new ShowPlainTextProviderNode();
            _suppressValueDuringError = new SuppressValueDuringErrorProviderNode();
            _openDate1 = new OpenDate1ProviderNode();
            _openDate2 = new OpenDate2ProviderNode();
            _openDate3 = new OpenDate3ProviderNode();
            _deviceName = new DeviceNameProviderNode();
        }
    }
}
