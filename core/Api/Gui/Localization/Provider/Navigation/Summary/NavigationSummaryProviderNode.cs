/*
 * Gathers the ten navigation label nodes behind INavigationSummaryProviderNode, and each getter
 * returns one of them as IPropertyText. The constructor runs InitInstance, which creates every
 * node once. The getters therefore return the same non-null instance each time, while the text
 * inside a node is fetched anew on every read of its Text. Callers go through the interface only,
 * because every getter is an explicit implementation.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Summary
{
	public sealed class NavigationSummaryProviderNode : Interfaces.INavigationSummaryProviderNode
	{

		#region Private Members
		/// <summary>
		/// Ten fields, one per label. Only InitInstance assigns them, so each summary object owns
		/// its own set of nodes.
		/// </summary>
		private NavigationGeneralProviderNode _general;
		private NavigationDeviceInformationProviderNode _deviceInformation;
		private NavigationMeterReadingsValuesProviderNode _meterReadingsValues;
		private NavigationStatisticValuesProviderNode _statisticValues;
		private NavigationRadioSettingsProviderNode _radioSettings;
		private NavigationRadiatorValuesProviderNode _radiatorValues;
		private NavigationSupportValuesProviderNode _supportValues;
		/// <summary>
		/// The field and its getter are named Communication, but they hold the
		/// NavigationCommunicationSettingsProviderNode type.
		/// </summary>
		private NavigationCommunicationSettingsProviderNode _communication;
		private NavigationParameterSettingsProviderNode _parameterSettings;
		private NavigationMultiParameterSettingsProviderNode _multiParameterSettings;
		#endregion

		#region public members
		/// <summary>
		/// Explicit interface implementation: a reference of type NavigationSummaryProviderNode
		/// does not expose General, so cast to INavigationSummaryProviderNode to read it.
		/// </summary>
		IPropertyText Interfaces.INavigationSummaryProviderNode.General
		{
			get { return this._general; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.DeviceInformation
		{
			get { return this._deviceInformation; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.MeterReadingsValues
		{
			get { return this._meterReadingsValues; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.StatisticValues
		{
			get { return this._statisticValues; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.RadioSettings
		{
			get { return this._radioSettings; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.RadiatorValues
		{
			get { return this._radiatorValues; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.SupportValues
		{
			get { return this._supportValues; }
		}
		/// <summary>
		/// Returns the communication settings node; the getter name leaves out the word Settings
		/// that the node type carries.
		/// </summary>
		IPropertyText Interfaces.INavigationSummaryProviderNode.Communication
		{
			get { return this._communication; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.ParameterSettings
		{
			get { return this._parameterSettings; }
		}
		IPropertyText Interfaces.INavigationSummaryProviderNode.MultiParameterSettings
		{
			get { return this._multiParameterSettings; }
		}
		#endregion

		#region constructor and destructor
		public NavigationSummaryProviderNode()
		{
			this.InitInstance();
		}
		#endregion

		#region private methods
		/// <summary>
		/// Called once from the constructor, so every field is set before any getter can be read.
		/// The assignment order does not match the field order, and it has no effect because no
		/// node depends on another. A new label needs a field, an assignment here and a getter; if
		/// the assignment is left out, the getter returns null.
		/// </summary>
		private void InitInstance()
		{
			this._general = new NavigationGeneralProviderNode();
			this._deviceInformation = new NavigationDeviceInformationProviderNode();
			this._meterReadingsValues = new NavigationMeterReadingsValuesProviderNode();
			this._statisticValues = new NavigationStatisticValuesProviderNode();
			this._radioSettings = new NavigationRadioSettingsProviderNode();
			this._radiatorValues = new NavigationRadiatorValuesProviderNode();
			this._supportValues = new NavigationSupportValuesProviderNode();
			this._communication = new NavigationCommunicationSettingsProviderNode();
			this._parameterSettings = new NavigationParameterSettingsProviderNode();
			this._multiParameterSettings = new NavigationMultiParameterSettingsProviderNode();
		}
		#endregion
	}
}
