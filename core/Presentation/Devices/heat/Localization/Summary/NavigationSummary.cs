/*
 * Holds the localization text nodes for six navigation entries: general, device information, meter
 * readings, statistical values, radio settings and parameter settings. Each node is built once per
 * instance by its field initializer and returned unchanged through an explicit INavigationSummary
 * property, so the entries are reachable only through that interface.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class NavigationSummary : BaseProviderSummary, INavigationSummary
	{
		#region Nodes

        private readonly ILocalizationText _general = new GeneralNode();
        private readonly ILocalizationText _deviceInformation = new DeviceInformationNode();
        private readonly ILocalizationText _meterReadings = new MeterReadingsNode();
        private readonly ILocalizationText _statisticalValues = new StatisticalValuesNode();
        private readonly ILocalizationText _radioSettings = new RadioSettingsNode();
        private readonly ILocalizationText _parameterSettings = new ParameterSettingsNode();
		#endregion
		#region Interface INavigationSummary

		ILocalizationText INavigationSummary.General
		{
			get { return _general; }
		}
		ILocalizationText INavigationSummary.DeviceInformation
		{
			get { return _deviceInformation; }
		}
		ILocalizationText INavigationSummary.MeterReadings
		{
			get { return _meterReadings; }
		}
		ILocalizationText INavigationSummary.StatisticalValues
		{
			get { return _statisticalValues; }
		}
		ILocalizationText INavigationSummary.RadioSettings
		{
			get { return _radioSettings; }
		}
        ILocalizationText INavigationSummary.ParameterSettings
		{
			get { return _parameterSettings; }
		}
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// There is nothing to set up here. WorkspaceSummary creates one instance of this class for
		/// its Navigator property.
		/// </summary>
		public NavigationSummary()
			: base()
		{
		}
		#endregion
	}
}
