using System;
using System.Collections.Generic;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Common.Communication.BusinessObjects {
	/// <summary>
	/// Defines the communication settings for a given device.
	/// </summary>
	public class DeviceCommunicationSetting {
		#region construction
		/// <summary>
		/// Only IrdaCom is accepted. Other types and invalid device ids throw
		/// InvalidOperationException before any property is set.
		/// </summary>
		public DeviceCommunicationSetting(int deviceId_, string deviceName_, CommunicationType.EType cType_) {
			switch (cType_) {
				case CommunicationType.EType.IrdaCom:
					//All good. Everything allowed.
					break;
			default:
					string exMsg = string.Format("Der angegebene Kommunikationstyp \"{0}\" ({1}) wird nicht unterstützt!",
						cType_, (int)cType_);
					throw new InvalidOperationException(exMsg);
			}

			if (!PluginIds.IsValidDevice(deviceId_)) {
				string exMsg = string.Format("Der angegebene Messgerätetyp (Id: \"{0}\") wird nicht unterstützt!", deviceId_);
				throw new InvalidOperationException(exMsg);
			}

			InitializeProperties(deviceId_, deviceName_, cType_);
			SetDefaultKeysToSettings();
		}
		#endregion construction

		private void InitializeProperties(int deviceId_, string deviceName_, CommunicationType.EType cType_) {
			Settings = new Dictionary<string, string>();
			DeviceId = deviceId_;
			DeviceName = deviceName_;
			ComType = cType_;
			CommunicationName = cType_.ToString();
		}

		/// <summary>
		/// IrdaCom always gets a PortName key with an empty value. Add errors are wrapped in
		/// InvalidOperationException carrying the type in the message.
		/// </summary>
		private void SetDefaultKeysToSettings() {
			string exMsg = string.Format("Die Standardeinstellungen für den Kommunikationstyp \"{0}\" ({1}) konnten nicht gesetzt werden!",
				ComType, (int)ComType);

			try {
				switch (ComType) {
					case CommunicationType.EType.IrdaCom:
						//Port name is always needed.
						Settings.Add("PortName", string.Empty);
						break;
				default:
						break;
				}
			}  
			catch (ArgumentNullException e_) {
				throw new InvalidOperationException(exMsg, e_);
			}
			catch (ArgumentException e_) {
				throw new InvalidOperationException(exMsg, e_);
			}
		}

		public override string ToString() {
			string ret = string.Format("id={0} dev={1} port={2} type={3} ", DeviceId, DeviceName, PortName, CommunicationName);
			return ret;
		}

		/// <summary>
		/// Gets or sets the port name.
		/// This is a shortcut method to be able to directly get or set the port name of the communication configuration.
		/// </summary>
		/// <remarks>
		/// If the configuration has not been set up to take arguments porName has no effect.
		/// </remarks>
		/// <returns>
		/// The port name.
		/// </returns>
		public string PortName {
			// Returns empty when Settings is null. When the key is missing, TryGetValue sets ret
			// to null, so null is returned.
			get {
				var ret = string.Empty;
				if (Settings != null) {
					if (Settings.TryGetValue("PortName", out ret)) {
						// ('ret' has been set...)
					}
				}
				return ret;
			}
			// Has no effect while Settings is null.
			set {
				if (Settings != null) {
					if (Settings.ContainsKey("PortName")) {
						Settings["PortName"] = value;
					} else {
						Settings.Add("PortName", value);
					}
				}
			}
		}

		#region Properties

		/// <summary>
		/// Gets the device id.
		/// </summary>
		/// <value>The device id.</value>
		public int DeviceId { get; private set; }
		/// <summary>
		/// Gets the name of the device.
		/// </summary>
		/// <value>The name of the device.</value>
		public string DeviceName { get; private set; }
		/// <summary>
		/// Gets the type of the com.
		/// </summary>
		/// <value>The type of the com.</value>
		public CommunicationType.EType ComType { get; private set; }
		/// <summary>
		/// Gets the name of the communication.
		/// </summary>
		/// <value>The name of the communication.</value>
		public string CommunicationName { get; private set; }
		/// <summary>
		/// Gets the settings.
		/// </summary>
		/// <value>The settings.</value>
		public Dictionary<string, string> Settings { get; set; }

		#endregion properties
	}
}
