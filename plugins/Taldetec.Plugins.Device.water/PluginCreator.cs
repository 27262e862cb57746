/*
 * Entry point the host uses for the water plugin, registered as "water" with id 7. It exposes a
 * fixed name, help file, shortcut and version. It forwards session and notification calls to the
 * shared DeviceStaticData session, and it builds the device window through a presenter. Support
 * checks turn a raw number into an AlbatrosIdWater and ask the water device memory. OEM names,
 * icons and images are fetched from OemData or OemSettings on first use and cached in fields per
 * instance.
 */
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Common;
using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Language;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Presentation;
using Taldetec.Presentation.Builder.Factories;
using Taldetec.Presentation.Oem;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Taldetec.Plugins.Device.water
{
	/// <summary>
	/// Plug-In für Wasser-Geräte
	/// </summary>
	[Plugin("water")]
	public class PluginCreator : DeviceComponent, IPluginLanguages
	{
		// *******************************
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(PluginCreator));

		// *******************************
		private readonly DeviceMemoryWater _deviceMemory = DeviceMemoryS<DeviceMemoryWater>.GetInst();

		// *******************************
		// Attributes for OEM-Information
		private string _oemSetName;
		/// <summary>
		/// Lazily filled caches for the OEM getters below; a null or empty value means not loaded
		/// yet.
		/// </summary>
		private string _oemDataName;
		private string _oemWater;
		private Icon _oemDataIcon;
		private Image _oemDataImage;

		// ****************************************
		[ReadOnly(true)]
		public override DeviceSession DevSession { get { return Singleton<DeviceStaticData>.Inst.DevSession; } }

		// ***********************
		public override int Id { get { return 7; } }

		// ***********************
		public override bool IsAvailable
		{
			get
			{
				IList<CultureInfo> supportedLanguages = GetSupportedLanguages();
				CultureInfo uiCi = CultureInfo.CurrentUICulture;
				bool ciSupported = LanguageManager.IsSupportedLang(supportedLanguages, uiCi);
				// The plugin is reported unavailable, with a warning in the log, when the current
				// UI culture is not among the supported languages.
				if (!ciSupported) { _log.WarnFormat("Plugin '{0}' (Id={1}) unterstützt die Sprache '{2}' nicht!", Description, Id, uiCi.Name); }
				return ciSupported;
			} 
		} // IsAvailable

		// ************************************
		public override string DeviceName {	get { return "water"; }	}
		public override string Description { get { return "Plugin for water devices"; } }
		public override string DeviceDescription { get { return Description; } }
		public override int DeviceVersion { get { return 256; } }
		public override IActionNotification ActionNotification
		{
			// Reads and writes the notification of the shared session, so setting it here affects
			// every user of DeviceStaticData.DevSession.
			get { return DevSession.ActionNotification; }
			set { DevSession.ActionNotification = value; }
		}

		// ********************
		public override string HelpFileName { get{	return "Q_water.chm"; } }

		// ********************
		public override Keys DeviceShortKey
		{
			// The shortcut is Ctrl+4.
			get { return Keys.Control | Keys.D4; }
		}


		// ***********************
		public override Form GetPluginForm(object presenter_)
		{
			// Anything that is not an IBasePresenter yields null without being disposed.
			IBasePresenter presenter = presenter_ as IBasePresenter;
			if (presenter == null) { return null; }

			Form view = presenter.View as Form;
			// Only a Form view gets built; otherwise the presenter is disposed and null is
			// returned, since view is null.
			if (view != null) { presenter.RunBuildProcess(); } else { presenter.Dispose(); }
			return view;
		} // GetPluginForm()

		// ***********************
		public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_)
		{
			DeviceMaskBuilder builder = new DeviceMaskBuilder(ndc_);
			// The new presenter goes back to the caller through ndc_.Presenter; nothing is
			// returned.
			ndc_.Presenter = builder.CreateDeviceMask();
		} // CreateMdiChild()

		// *************************************
		public override void Shutdown() 
		{
			// Shuts down the shared session, which affects every user of
			// DeviceStaticData.DevSession.
			DevSession.Shutdown();
		}


		#region ************ Device supports/overview ***************

		// ***********************************
		public override bool IsDeviceSupported(ulong albatrosIdNum_)
		{
			bool result = false;
			AlbatrosIdWater aid = new AlbatrosIdWater(albatrosIdNum_);
			// Only valid water-family ids reach the memory lookup; unlike
			// AlbatrosIdWater.IsSupported, the OEM is not checked here.
			if (aid.IsValid && aid.IsWater())
			{
				result = _deviceMemory.IsSupportedDevice(aid);
			}
			return result;
		} // IsDeviceSupported

		// **********************************
		/// <summary>
		/// Gibt die Albatros-Id des Wasser-Device zurück.
		/// </summary>
		/// <param name="albatrosIdNum_"></param>
		/// <returns></returns>
		public AlbatrosIdWater GetDeviceAlbatrosIdWater(ulong albatrosIdNum_ = 0)
		{
			// No validation happens here; callers check IsValid or IsWater themselves.
			AlbatrosIdWater aid = new AlbatrosIdWater(albatrosIdNum_);
			return aid;
		} // GetDeviceAlbatrosIdWater()
		public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0)
		{
			AlbatrosIdWater aid = GetDeviceAlbatrosIdWater(albatrosIdNum_);
			return aid;
		} // GetDeviceAlbatrosId()

		// ***********************************
		private IList<AlbatrosId.Variants.EOEM> _supportedAlbatrosIdOEMs;
		public override IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs()
		{
			// Loaded on the first call and cached per PluginCreator instance, unlike the static
			// list in AlbatrosIdWater.
			if (_supportedAlbatrosIdOEMs == null)
			{
				_supportedAlbatrosIdOEMs = Singleton<OemData>.Inst.GetSupportedAlbatrosIdOEMs(Id);
			}
			return _supportedAlbatrosIdOEMs;
		}

		#endregion ************ Device supports/overview


		// ********** Multilanguage functions *********
		public bool IsLanguageSupported(CultureInfo ci_) { return Singleton<DeviceStaticData>.Inst.IsLanguageSupported(ci_); }

		// ***************
		public IList<CultureInfo> GetSupportedLanguages() { return Singleton<DeviceStaticData>.Inst.GetSupportedLanguages(); }


		#region **** OEM-Werte für Pluginname, GUI-Name, Device-Name etc. *****

		// ***********************
		public override string OemSetName // wird in OemSettings benutzt. C-Mode+manufacturer
		{
			get
			{
				// Because the test is IsNullOrEmpty, an empty result is fetched again on every
				// call.
				if (string.IsNullOrEmpty(_oemSetName))
				{
					_oemSetName = OemSettings.GetOemPluginName(Id);
				}
				return _oemSetName;
			}
		}

		// ***********************
		/// <summary>
		/// Der OEM-Datenname des Plugins, der im GUI angezeigt wird.
		/// </summary>
		public override string OemDataName // wird in OemSettings benutzt. C-Mode+manufacturer
		{
			get
			{
				if (string.IsNullOrEmpty(_oemDataName))
				{
					_oemDataName = Singleton<OemData>.Inst.GetPluginName(Id);
				}
				return _oemDataName;
			}
		}

		// ************************
		private string OEMWater
		{
			get
			{
				if (string.IsNullOrEmpty(_oemWater))
				{
					// The water OEM name is the same for every water id; OemDeviceName does not
					// look at the OEM part of the id.
					_oemWater = Singleton<OemData>.Inst.OemWater5p5();
				}
				return _oemWater;
			}
		}

		// ***********************
		/// <summary> Der Manufacturer in Abhängigkeit vom AlbatrosId </summary>
		/// <param name="albatrosId_"></param>
		/// <returns></returns>
		public override string OemDeviceName(ulong albatrosId_)
		{
			string oemName = string.Empty;
			// 0 and non-water ids both give an empty string; for example, an id of 0 returns ""
			// without building an AlbatrosIdWater.
			if (albatrosId_ == 0)
			{
				return oemName;
			}

			AlbatrosIdWater albatrosId = new AlbatrosIdWater(albatrosId_);
			if (!albatrosId.IsWater())
			{
				return oemName;
			}

			oemName = OEMWater;
			return oemName;

		}// OemDeviceName()

		// ************************
		public override Icon OemDataIcon
		{
			get
			{
				// Icon and image are cached only once non-null; a null from OemData is requested
				// again next time.
				if (_oemDataIcon == null)
				{
					_oemDataIcon = Singleton<OemData>.Inst.GetPluginIcon(Id);
				}
				return _oemDataIcon;
			}
		}

		// **************************
		public override Image OemDataImage
		{
			get
			{
				if (_oemDataImage == null)
				{
					_oemDataImage = Singleton<OemData>.Inst.GetPluginImage(Id);
				}
				return _oemDataImage;
			}
		}

		#endregion *** /OEM-Werte für Pluginname, GUI-Name, Device-Name etc. ****


	} // Class
}
