/*
 * Gathers the localized label objects for the heat device editor's General page and hands them out
 * through IHeatEditorPageGeneralSummary. Each label is one node object, created when the summary
 * is constructed and held in a readonly field. Each property getter returns its field unchanged,
 * so a caller receives the same instance on every read for as long as the summary lives. Most
 * labels are ILocalizationText nodes from the heat Nodes namespace. Three are IPropertyText nodes
 * whose type names are written without that namespace prefix.
 */
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Editor_Pages
{
    /// <summary>
    /// All members except Location are explicit interface implementations, so code holding only a
    /// HeatEditorPageGeneralSummary reference must cast to IHeatEditorPageGeneralSummary to reach
    /// them.
    /// </summary>
    internal class HeatEditorPageGeneralSummary : BaseProviderSummary, IHeatEditorPageGeneralSummary
    {
        /// <summary>
        /// The node types here are written with the full Devices.heat.Localization.Nodes path, so
        /// they come from the heat Nodes namespace and not from the Page_General nodes imported
        /// above.
        /// </summary>
        private readonly ILocalizationText _serialNumber = new Devices.heat.Localization.Nodes.SerialNumberNode();
        private readonly ILocalizationText _installationLocation = new Devices.heat.Localization.Nodes.InstallationLocationNode();
        /// <summary>
        /// This type name has no namespace prefix, unlike its ILocalizationText neighbours. It is
        /// typed as IPropertyText, so it is exposed through a different interface than those
        /// fields.
        /// </summary>
        private readonly IPropertyText _location = new LocationProviderNode();
        private readonly ILocalizationText _softwareVersion = new Devices.heat.Localization.Nodes.SoftwareVersionNode();
        private readonly ILocalizationText _startDate = new Devices.heat.Localization.Nodes.StartDateNode();
        private readonly ILocalizationText _batteryRestLifeTime = new Devices.heat.Localization.Nodes.BatteryRestLifeTimeNode();
        private readonly IPropertyText _articleNumber = new ArticleNumberNode();
        private readonly ILocalizationText _heatCarrier = new Devices.heat.Localization.Nodes.HeatCarrierNode();
        private readonly ILocalizationText _deviceDate = new Devices.heat.Localization.Nodes.DeviceDateNode();
        private readonly ILocalizationText _errorDate = new Devices.heat.Localization.Nodes.ErrorDateNode();
        private readonly ILocalizationText _errorCode = new Devices.heat.Localization.Nodes.ErrorCodeNode();
        private readonly IPropertyText _chanDataTitle = new ChanDataTitleNode();
        /// <summary>
        /// This field holds a second, separate SerialNumberNode instance, apart from _serialNumber.
        /// The page-level serial number and the channel serial number therefore get the same kind
        /// of label but never share one object.
        /// </summary>
        private readonly ILocalizationText _chanSerialNumber = new Devices.heat.Localization.Nodes.SerialNumberNode();
        private readonly ILocalizationText _medium = new Devices.heat.Localization.Nodes.MediumNode();
        private readonly ILocalizationText _pulseValue = new Devices.heat.Localization.Nodes.PulseValueNode();
        private readonly ILocalizationText _mbusPrimAddr = new Devices.heat.Localization.Nodes.MBusPrimAddrNode();
        private readonly ILocalizationText _mbusSecAddr = new Devices.heat.Localization.Nodes.MBusSecAddrNode();
        private readonly ILocalizationText _pulseInput = new Devices.heat.Localization.Nodes.PulseInputNode();
        private readonly ILocalizationText _pulseInputFilter = new Devices.heat.Localization.Nodes.PulseInputFilterNode();

        #region IHeatEditorPageGeneralSummary

        ILocalizationText IHeatEditorPageGeneralSummary.SerialNumber                      { get { return _serialNumber; } }
        ILocalizationText IHeatEditorPageGeneralSummary.InstallationLocation              { get { return _installationLocation; } }
        /// <summary>
        /// Location is public, unlike its neighbours, so it can be read directly from the class
        /// type without a cast to the interface.
        /// </summary>
        public IPropertyText Location                                                     { get { return _location; } }
        ILocalizationText IHeatEditorPageGeneralSummary.SoftwareVersion                   { get { return _softwareVersion; } }
        ILocalizationText IHeatEditorPageGeneralSummary.StartDate                         { get { return _startDate; } }
        ILocalizationText IHeatEditorPageGeneralSummary.BatteryRestLifeTime               { get { return _batteryRestLifeTime; } }
        IPropertyText     IHeatEditorPageGeneralSummary.ArticleNumber                     { get { return _articleNumber; } }
        ILocalizationText IHeatEditorPageGeneralSummary.HeatCarrier                       { get { return _heatCarrier; } }
        ILocalizationText IHeatEditorPageGeneralSummary.DeviceDate                        { get { return _deviceDate; } }
        ILocalizationText IHeatEditorPageGeneralSummary.ErrorDate                         { get { return _errorDate; } }
        ILocalizationText IHeatEditorPageGeneralSummary.ErrorCode                         { get { return _errorCode; } }
        /// <summary>
        /// The channel title uses the IPropertyText kind, like Location and ArticleNumber. The
        /// channel fields that follow use the heat ILocalizationText kind.
        /// </summary>
        IPropertyText     IHeatEditorPageGeneralSummary.ChanDataTitle                     { get { return _chanDataTitle; } }
        ILocalizationText IHeatEditorPageGeneralSummary.ChanSerialNumber                  { get { return _chanSerialNumber; } }
        ILocalizationText IHeatEditorPageGeneralSummary.Medium                            { get { return _medium; } }
        ILocalizationText IHeatEditorPageGeneralSummary.PulseValue                        { get { return _pulseValue; } }
        ILocalizationText IHeatEditorPageGeneralSummary.MBusPrimAddr                      { get { return _mbusPrimAddr; } }
        ILocalizationText IHeatEditorPageGeneralSummary.MBusSecAddr                       { get { return _mbusSecAddr; } }
        ILocalizationText IHeatEditorPageGeneralSummary.PulseInput                        { get { return _pulseInput; } }
        /// <summary>
        /// This is the last label in the interface region. Adding a label means adding a readonly
        /// field, a node instance and a matching getter here.
        /// </summary>
        ILocalizationText IHeatEditorPageGeneralSummary.PulseInputFilter                  { get { return _pulseInputFilter; } }

        #endregion
    }
}
