/*
 * Entry point the host finds through the Plugin attribute. It describes the heat plugin (id,
 * names, help file, shortcut key), decides whether a device identifier belongs to it, opens the
 * plugin view for a new device command and shuts the shared session down. Session, action
 * notification and language queries are forwarded to the DeviceStaticData singleton, so every
 * PluginCreator instance works on the same session. OEM names, icon and image are fetched from the
 * OEM data singleton on first use and cached per instance. OemDeviceName chooses one of four OEM
 * names by testing family and variant in a fixed order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Language;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.heat.Memory;
using Taldetec.Presentation;
using Taldetec.Presentation.Builder;
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Oem;

namespace Taldetec.Plugins.Device.heat
{
    /// <summary>
    /// Creates main form(s) of our plugin.
    /// <para>This class must be located in this assembly (same project).
    /// </para>
    /// </summary>
    [Plugin("heat")]
    public class PluginCreator : DeviceComponent, IPluginLanguages
    {
        #region (static) variables

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (PluginCreator));
        #endregion (static) variables

        #region (private) fields

        /// <summary>
        /// The shared heat memory instance; IsDeviceSupported asks it whether a heat identifier is
        /// supported.
        /// </summary>
        private readonly DeviceMemoryHeat _deviceMemory = DeviceMemoryS<DeviceMemoryHeat>.GetInst();
        #endregion section private fields

        #region (public) properties

        public override DeviceSession DevSession
        {
            get
            {
                return DeviceStaticData.Inst.DevSession;
            }
        }

        public override IActionNotification ActionNotification
        {
            get
            {
                return DevSession.ActionNotification;
            }
            set
            {
                // The notification is stored on the shared session, so it applies to everything
                // that uses that session.
                DevSession.ActionNotification = value;
            }
        }
        #endregion (public) properties

        #region implementation of IPluginLanguages
        public bool IsLanguageSupported(System.Globalization.CultureInfo ci_)
        {
            return DeviceStaticData.Inst.IsLanguageSupported(ci_);
        }
        
        public IList<System.Globalization.CultureInfo> GetSupportedLanguages()
        {
            return DeviceStaticData.Inst.GetSupportedLanguages();
        }

        #endregion
        
        #region (public) methods

        public override Form GetPluginForm(object presenter_)
        {
            // Returns no form; the user interface is opened through CreateMdiChild.
            return null;
        }

        public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_)
        {
            // Bundles the owner form, this plugin and the command's device, config and forwarding
            // data; UiFactory builds the view, which is then shown.
            IDeviceMaskData deviceMaskData = new DeviceMaskData(owner_, this,ndc_.DeviceData, ndc_.ConfigData, ndc_.CmdForwardData);

            IShowView deviceInstance = UiFactory.CreatePluginView(deviceMaskData);
            deviceInstance.ShowView();
        }

        public override void Shutdown()
        {
            // Shuts down the session shared through DeviceStaticData.
            DeviceStaticData.Inst.DevSession.Shutdown();
        }
        #endregion
        

        #region (public) properties from IPlugin
        public override int Id
        {
            // This id also keys the OEM lookups further down.
            get { return (int)EPluginId.HEAT; }
        }

        /// <summary>
        /// This flag indicates if this plugin is available or not. If not, the main window
        /// will not display or will not enable the container or menu item associated to this
        /// plugin.
        /// </summary>
        /// <returns>true if available, false otherwise</returns>
        public override bool IsAvailable
        {
            get
            {
                // Sprache-Untersutzung prüfen
                IList<System.Globalization.CultureInfo> supportedCultures = GetSupportedLanguages();
                System.Globalization.CultureInfo currCulture = System.Globalization.CultureInfo.CurrentUICulture;
                // Checked on every read; an unsupported UI culture logs a warning and makes the
                // plugin report itself unavailable.
                bool isSupported = LanguageManager.IsSupportedLang(supportedCultures, currCulture);
                if(!isSupported) _log.WarnFormat("Plugin '{0}' (Id={1}) unterstützt die Sprache '{2}' nicht!", Description, Id, currCulture.Name);
                return isSupported;
            }
        }

        public override string DeviceName
        {
            get { return "heat"; }
        }

        public override string Description
        {
            get { return "Plugin for heat devices"; }
        }

        public override string DeviceDescription
        {
            get { return Description; }
        }

        public override string HelpFileName
        {
            get
            {
                return "Q_heat.chm";
            }
        }

        public override Keys DeviceShortKey
        {
            // Ctrl+2.
            get { return Keys.Control | Keys.D2; }
        }
        #endregion (public) properties from IPlugin

        #region (public) properties from DeviceInterface

        #region Properties definied in Device

        /// <summary>
        /// If true then the decvice is supported otherwise not 
        /// (do not display it in the device dialog or other services).
        /// </summary>
        /// <param name="albatrosIdNum_"></param>
        public override bool IsDeviceSupported(ulong albatrosIdNum_)
        {
            bool isSupportedWmz = false;
            var albatrosIdWmz = new AlbatrosIdHeat(albatrosIdNum_);
            // Only a valid identifier of a heat family reaches the device memory check; any other
            // identifier returns false without consulting it.
            if (albatrosIdWmz.IsValid && albatrosIdWmz.IsHeat())
            {
                isSupportedWmz = _deviceMemory.IsSupportedDevice(albatrosIdWmz); 
            }
            return isSupportedWmz;
        }

        public AlbatrosIdHeat GetDeviceAlbatrosIdHeat(ulong albatrosIdNum_ = 0)
        {
            // The default argument 0 gives an identifier whose Value is 0.
            return new AlbatrosIdHeat(albatrosIdNum_);
        }
        
        public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0)
        {
            return GetDeviceAlbatrosIdHeat(albatrosIdNum_);
        }

        private IList<AlbatrosId.Variants.EOEM> _supportedAlbatrosIdOEMs;
        public override IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs()
        {
            // Fetched on the first call and cached in this instance for later calls.
            if (_supportedAlbatrosIdOEMs == null)
            {
                _supportedAlbatrosIdOEMs = Singleton<OemData>.Inst.GetSupportedAlbatrosIdOEMs(Id);
            }
            return _supportedAlbatrosIdOEMs;
        }

        private string _oemSetName;
        public override string OemSetName
        {
            get
            {
                // Because the check is IsNullOrEmpty, an empty result from the lookup is fetched
                // again on the next read; the other OEM name properties below behave the same way.
                if(string.IsNullOrEmpty(_oemSetName))
                {
                    _oemSetName = OemSettings.GetOemPluginName(Id);
                }
                return _oemSetName;
            }
        }

        private string _oemDataName;
        public override string OemDataName
        {
            get
            {
                if(string.IsNullOrEmpty(_oemDataName))
                {
                    _oemDataName = Singleton<OemData>.Inst.GetPluginName(Id);
                }
                return _oemDataName;
            }
        }

        private string _oemHeat5;
        public string OemHeat5
        {
            get
            {
                if(string.IsNullOrEmpty(_oemHeat5))
                {
                    _oemHeat5 = Singleton<OemData>.Inst.OemHeat5();
                }
                return _oemHeat5;
            }
        }

        private string _oemHeat5US;
        public string OemHeat5US
        {
            get
            {
                if(string.IsNullOrEmpty(_oemHeat5US))
                {
                    _oemHeat5US = Singleton<OemData>.Inst.OemHeat5US();
                }
                return _oemHeat5US;
            }
        }

        private string _oemHeat5ComNoImp;
        public string OemHeat5ComNoImp
        {
            get
            {
                if(string.IsNullOrEmpty(_oemHeat5ComNoImp))
                {
                    _oemHeat5ComNoImp = Singleton<OemData>.Inst.OemHeat5ComNoImp();
                }
                return _oemHeat5ComNoImp;
            }
        }

        private string _oemHeat5ComImp;
        public string OemHeat5ComImp
        {
            get
            {
                if(string.IsNullOrEmpty(_oemHeat5ComImp))
                {
                    _oemHeat5ComImp = Singleton<OemData>.Inst.OemHeat5ComImp();
                }
                return _oemHeat5ComImp;
            }
        }

        public override string OemDeviceName(ulong albatrosId_)
        {
            string oemName = string.Empty;
            // Identifier 0 yields an empty name.
            if(albatrosId_ == 0)
            {
                return oemName;
            }

            var albatrosIdHeat = new AlbatrosIdHeat(albatrosId_);
            // Identifiers outside both heat families also yield an empty name.
            if (albatrosIdHeat.IsHeat() == false)
            {
                return oemName;
            }

            // Order matters: US is tested first, and COM_IMP before COM, because IsHeatCom is true
            // for both communication variants. For example, a HEAT family identifier with
            // communication revision and variant COM_IMP yields OemHeat5ComImp. Any other heat
            // identifier yields OemHeat5.
            if (albatrosIdHeat.IsHeatUS())
            {
                oemName = OemHeat5US;
            }
            else if (albatrosIdHeat.IsHeatComImp())
            {
                oemName = OemHeat5ComImp;
            }
            else if (albatrosIdHeat.IsHeatCom())
            {
                oemName = OemHeat5ComNoImp;
            }
            else
            {
                oemName = OemHeat5;
            }
            return oemName;
        }

        private Icon _oemDataIcon;
        public override Icon OemDataIcon
        {
            get
            {
                // Cached after the first non-null result; a null result is looked up again on the
                // next read, and the image below behaves the same way.
                if(_oemDataIcon == null)
                {
                    _oemDataIcon = Singleton<OemData>.Inst.GetPluginIcon(Id);
                }
                return _oemDataIcon;
            }
        }
        
        private Image _oemDataImage;
        public override Image OemDataImage
        {
            get
            {
                if(_oemDataImage == null)
                {
                    _oemDataImage = Singleton<OemData>.Inst.GetPluginImage(Id);
                }
                return _oemDataImage;
            }
        }

        #endregion

        #endregion (public) properties from IDeviceInterface
    }
}
