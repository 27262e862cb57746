/*
 * Adds two text nodes to the inherited device-name node: navigation button text and current-flow
 * text. The base constructor creates the device name first, then this class's own InitInstance
 * creates the other two. All three are read only through explicit interface properties, so a
 * caller needs a reference typed as the matching interface.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary
{
	public sealed class WaterSummaryEditorPageDeviceInformationProviderNode : WaterDataDeviceInformationSummaryProviderNode, IWaterSummaryEditorPageDeviceInformationProviderNode
	{
		private NavigationDeviceInformationProviderNode  _button;
		private CurrentFlowNode                          _currentFlow;

		/// <summary>
		/// The base constructor has already created the device-name node before this body runs.
		/// </summary>
		public WaterSummaryEditorPageDeviceInformationProviderNode()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			_button      = new NavigationDeviceInformationProviderNode();
			_currentFlow = new CurrentFlowNode();
		}

		#region Implementation of IWaterSummaryEditorPageDeviceInformationProviderNode

		/// <summary>
		/// Explicit implementation, so Button and CurrentFlow are only visible through an
		/// IWaterSummaryEditorPageDeviceInformationProviderNode reference.
		/// </summary>
		IPropertyText IWaterSummaryEditorPageDeviceInformationProviderNode.Button
		{
			get
			{
				return _button;
			}
		}
        IPropertyText IWaterSummaryEditorPageDeviceInformationProviderNode.CurrentFlow
        {
            get
            {
                return _currentFlow;
            }
        }
        
		#endregion
	}
}
