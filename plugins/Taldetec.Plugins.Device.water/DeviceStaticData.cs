/*
 * Process-wide singleton holding the water plugin's shared state: the DeviceSessionWater used by
 * PluginCreator, the plugin device settings whose channels the sessions read, and the data-item
 * factory. InitInstance initializes the held session, and language queries go to the plugin's ml
 * strings.
 */
using Taldetec.Api;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Common.Data;
using Taldetec.Plugins.Device.Memory;
using System.Collections.Generic;
using System.Globalization;

namespace Taldetec.Plugins.Device.water
{
	// Die statischen Daten des Devices
	public class DeviceStaticData : Singleton<DeviceStaticData>, ISingletonInit
	{
		/// <summary>
		/// Created together with the singleton; PluginCreator.DevSession and its ActionNotification
		/// all go through this instance.
		/// </summary>
		private readonly DeviceSession _devSession = new DeviceSessionWater();
		public DeviceSession DevSession { get { return _devSession; } }

		// *******************************
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceStaticData));

		// *******************************
		private PluginDeviceSettings _pluginDeviceSettings = new PluginDeviceSettings();
		public PluginDeviceSettings PluginDeviceSettings { get { return _pluginDeviceSettings; } }

		// *******************************
		private DataItemClassFactory _dataItemClassFactory = new DataItemClassFactory();
		public DataItemClassFactory DataItemClassFactory { get { return _dataItemClassFactory; } } 

		// *******************************
		public void CheckModifyDeviceSetttins()
		{
			// If modified, save new one!
			if (_pluginDeviceSettings != null && _pluginDeviceSettings.IsModified)
			{
				// Filled by StoreSoap with the serialized settings, which are then handed out as
				// string data of a Stop action tagged with the session's plugin id.
				string xmlSettings = string.Empty;
				_pluginDeviceSettings.StoreSoap(ref xmlSettings);

				// Without a session notification, the modified settings are serialized but not
				// sent anywhere.
				if (DevSession != null && DevSession.ActionNotification != null)
				{
					DataReadyEventArgs dre = new StringDataReadyEventArgs(EAction.Stop, xmlSettings);
					DevSession.ActionNotification.DataReady(_devSession.PluginId, dre);
				}
			}
		} // CheckModifyDeviceSetttins()

		// *******************************
		public IList<CultureInfo> GetSupportedLanguages() { return ml.Inst.GetSupportedCultures(); }

		// *******************************
		public void InitInstance() { _devSession.Init(); }

		// *******************************
		public bool IsLanguageSupported(CultureInfo ci_)
		{
			// A null culture from ml means the language is unsupported.
			CultureInfo supportedLanguage = ml.Inst.GetSupportedCulture(ci_);
			return supportedLanguage != null;
		}

	} // class
}
