/*
 * Process-wide singleton holding this plugin's shared objects: one DeviceSessionModule, the plugin
 * device settings and the data item class factory. It also reports modified settings to the host
 * and answers language queries through the plugin's ml catalog.
 */
using System.Collections.Generic;
using System.Globalization;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Plugins;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Common.Data;

namespace Taldetec.Plugins.Device.module
{
	public class DeviceStaticData : Singleton<DeviceStaticData>, ISingletonInit
	{
		/// <summary>
		/// Sends a notification only when the settings are modified. Serialised with StoreSoap, the
		/// settings reach the host as an InitializeDevice string event. Without a session or an
		/// action notification, the settings are serialised but nothing is sent.
		/// </summary>
		public void CheckModifyDeviceSetttins()
		{
			if (this._pluginDeviceSettings != null && this._pluginDeviceSettings.IsModified)
			{
				string data = string.Empty;
				this._pluginDeviceSettings.StoreSoap(ref data);
				if (this.DevSession != null && this.DevSession.ActionNotification != null)
				{
					DataReadyEventArgs args = new StringDataReadyEventArgs(EAction.InitializeDevice, data);
					this.DevSession.ActionNotification.DataReady(this._devSession.PluginId, args);
				}
			}
		}

		public IList<CultureInfo> GetSupportedLanguages()
		{
			return ml.Inst.GetSupportedCultures();
		}

		/// <summary>
		/// Initialises the session created by the field initializer below, so that session exists
		/// before this runs.
		/// </summary>
		public void InitInstance()
		{
			this._devSession.Init();
		}

		/// <summary>
		/// GetSupportedCulture gives null for a culture it does not support, so null means not
		/// supported.
		/// </summary>
		public bool IsLanguageSupported(CultureInfo ci_)
		{
			CultureInfo supportedCulture = ml.Inst.GetSupportedCulture(ci_);
			return supportedCulture != null;
		}

		public DeviceSession DevSession
		{
			get
			{
				return this._devSession;
			}
		}

		public PluginDeviceSettings PluginDeviceSettings
		{
			get
			{
				return this._pluginDeviceSettings;
			}
		}

		public DataItemClassFactory DataItemClassFactory
		{
			get
			{
				return this._dataItemClassFactory;
			}
		}

		private readonly DeviceSession _devSession = new DeviceSessionModule(null);

		private PluginDeviceSettings _pluginDeviceSettings = new PluginDeviceSettings();

		private DataItemClassFactory _dataItemClassFactory = new DataItemClassFactory();
	}
}
