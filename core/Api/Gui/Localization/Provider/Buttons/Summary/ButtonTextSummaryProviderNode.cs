/*
 * Bundles the button caption providers behind IButtonTextSummaryProviderNode. The constructor
 * creates one CloseProviderNode, ReadDeviceDataProviderNode, SingleConfigureDeviceProviderNode and
 * MultiConfigureDeviceProviderNode, and the explicit getters return those same instances on every
 * call. Close is exposed only as IPropertyText. The other three are IPropertyBtnText, so callers
 * can choose between the ButtonText with its "@1" placeholder and the plain Text without it.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Nodes;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Summary {
	public sealed class ButtonTextSummaryProviderNode
		: IButtonTextSummaryProviderNode {
		private IPropertyText _close;
		private IPropertyBtnText _readDeviceData;
		private IPropertyBtnText _singleConfigureDevice;
		private IPropertyBtnText _multiConfigureDevice;
		#region IButtonTextSummaryProviderNode implementations
		IPropertyText IButtonTextSummaryProviderNode.Close {
			get {
				return _close;
			}
		}

		IPropertyBtnText IButtonTextSummaryProviderNode.ReadDeviceData {
			get {
				return _readDeviceData;
			}
		}

		IPropertyBtnText IButtonTextSummaryProviderNode.SingleConfigureDevice {
			get {
				return _singleConfigureDevice;
			}
		}

		IPropertyBtnText IButtonTextSummaryProviderNode.MultiConfigureDevice {
			get {
				return _multiConfigureDevice;
			}
		}
		#endregion // IButtonTextSummaryProviderNode implementations

		public ButtonTextSummaryProviderNode() {
			InitInstance();
		}

		private void InitInstance() {
			_close = new CloseProviderNode();
			_readDeviceData = new ReadDeviceDataProviderNode();
			_singleConfigureDevice = new SingleConfigureDeviceProviderNode();
			_multiConfigureDevice = new MultiConfigureDeviceProviderNode();
		}
	}
}
