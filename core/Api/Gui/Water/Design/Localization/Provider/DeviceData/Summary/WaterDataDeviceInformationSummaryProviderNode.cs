/*
 * Holds the device-name text node for water device-information summaries. The node is created once
 * in the constructor and can only be read through the explicit
 * IWaterDataDeviceInformationSummaryProviderNode property.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary
{
	public class WaterDataDeviceInformationSummaryProviderNode : IWaterDataDeviceInformationSummaryProviderNode
	{
		private DeviceNameProviderNode _deviceName;

		/// <summary>
		/// Protected, so only derived nodes create it. This InitInstance is private, so a derived
		/// class's own InitInstance does not replace it; both run, this one first.
		/// </summary>
		protected WaterDataDeviceInformationSummaryProviderNode()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			_deviceName = new DeviceNameProviderNode();
		}

		#region Implementation of IWaterDataDeviceInformationSummaryProviderNode

		Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText IWaterDataDeviceInformationSummaryProviderNode.DeviceName
		{
			get
			{
				return _deviceName;
			}
		}
		#endregion
	}
}
