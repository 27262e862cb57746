/*
 * Registers the "module" device plugin with the host and answers its queries about identity,
 * language availability, device support and OEM branding. Device support and OEM device names both
 * build an AlbatrosIdModule from the raw number and branch on its module kind. Support is then
 * decided by the shared device memory singleton. Session, language and OEM data come from
 * process-wide singletons (DeviceStaticData.Inst, OemData.Inst, OemSettings), and the OEM values
 * are fetched on first access and cached in private fields. Forms come from presenters:
 * CreateMdiChild builds a presenter with DeviceMaskBuilder, and GetPluginForm turns a presenter
 * into its built form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.DataItems;
using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;
using Taldetec.Api.Gui.Common;
using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;

using Taldetec.Language;

using Taldetec.Plugins.Device.Memory;

using Taldetec.Plugins.Device.module.Memory;

using Taldetec.Presentation.Builder.Factories;
using Taldetec.Presentation.Oem;

namespace Taldetec.Plugins.Device.module
{
    #region class PluginCreator
    [Plugin("module")]
    public class PluginCreator : DeviceComponent, IPluginLanguages
    {
        #region private 
        /// <summary>
        /// Static logger shared by all instances; it is used here only to warn when the current UI
        /// language is not supported.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(PluginCreator));

        /// <summary>
        /// Singleton memory description for module devices; IsDeviceSupported asks it whether a
        /// decoded id belongs to a supported device.
        /// </summary>
        private readonly DeviceMemoryModule _deviceMemory = DeviceMemoryS<DeviceMemoryModule>.GetInst();

        /// <summary>
        /// Lazy caches for OEM strings, empty until their getter first runs. Because the getters
        /// test IsNullOrEmpty, a null or empty result from the OEM source is fetched again on every
        /// access.
        /// </summary>
        private string _oemSetName = null;
        private string _oemDataName = null;
        private string _oemModule5p5WaterAMS = null;
        private string _oemModule5p5WaterMO = null;
        private string _oemModule5p5Heat = null;

        /// <summary>
        /// Lazy caches tested only for null, so a null icon or image from the OEM data is requested
        /// again on each access.
        /// </summary>
        private Icon _oemDataIcon = null;
        private Image _oemDataImage = null;

        /// <summary>
        /// Filled on the first GetSupportedAlbatrosIdOEMs call; later calls return the same list
        /// instance.
        /// </summary>
        private IList<EOEM> _supportedAlbatrosIdOEMs = null;

        #endregion private 


        #region public methods

        /// <see cref="DeviceComponent.GetPluginForm"/>
        public override Form GetPluginForm(object presenter_)
        {
            // The presenter arrives as a plain object; anything that does not implement
            // IBasePresenter gives null with no side effects.
            IBasePresenter presenter = presenter_ as IBasePresenter;
            if (presenter == null)
            {
                return null;
            }
            Form form = presenter.View as Form;

            // Only a presenter whose view is a Form is built. Otherwise the presenter is disposed
            // and null is returned, so the caller never receives a half-made presenter.
            if (form != null)
            {
                presenter.RunBuildProcess(); // den Presenter bauen...

            }
            else
            {
                presenter.Dispose();
            }

            return form;
        }

        public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_)
        {
            // owner_ is not used here; the new presenter is handed back through the command's
            // Presenter property rather than a return value.
            var dmb = new DeviceMaskBuilder(ndc_);
            ndc_.Presenter = dmb.CreateDeviceMask();

        }

        #endregion public methods


        #region DeviceComponent Member

        /// <see cref="DevExplorerObject.Shutdown"/>

        public override void Shutdown()
        {
            // The session is the one shared through DeviceStaticData, so shutting it down affects
            // every instance of this plugin.
            DevSession.Shutdown();
        }

        #endregion DeviceComponent Member


        #region ModuleBasic Member

        /// <see cref="ModuleBasic.Id"/>
        public override int Id
        {
            get
            {
                // Fixed plugin id; the OEM name, icon, image and supported OEM list are all looked
                // up by this value.
                return 6;
            }
        }

        /// <see cref="ModuleBasic.IsAvailable"/>
        public override bool IsAvailable
        {
            get
            {
                // Evaluated on every access rather than cached, so a change of CurrentUICulture is
                // picked up, and an unsupported culture logs a warning each time.
                var supportedLanguages = GetSupportedLanguages();
                var ci = CultureInfo.CurrentUICulture;

                bool flag = LanguageManager.IsSupportedLang(supportedLanguages, ci);
                if (!flag)
                {
                    _log.WarnFormat("Plugin '{0}' (Id={1}) unterstützt die Sprache '{2}' nicht!", Description, Id, ci.Name);
                }
                return flag;
            }
        }

        /// <see cref="ModuleBasic.DeviceName"/>
        public override string DeviceName
        {
            get
            {
                return "module";
            }
        }

        /// <see cref="ModuleBasic.Description"/>
        public override string Description
        {
            get
            {
                return "Plugin for module devices";
            }
        }

        /// <see cref="ModuleBasic.DeviceDescription"/>
        public override string DeviceDescription
        {
            // Mirrors Description, so both return the same fixed text.
            get { return Description; }
        }

        /// <see cref="ModuleBasic.DeviceVersion"/>
        public override int DeviceVersion
        {
            get
            {
                return 256;
            }
        }

        #endregion ModuleBasic Member

        #region Device Member

        /// <see cref="Device.DevSession"/>
        [System.ComponentModel.ReadOnly(true)]
        public override DeviceSession DevSession
        {
            get
            {
                // Every instance returns the same static session, so state set through it is
                // shared.
                return DeviceStaticData.Inst.DevSession;
            }
        }

        /// <see cref="Device.ActionNotification"/>
        public override IActionNotification ActionNotification
        {
            get
            {
                return DevSession.ActionNotification;
            }
            set
            {
                // Stored on the shared session, so setting it through one instance changes it for
                // all.
                DevSession.ActionNotification = value;
            }
        }

        /// <see cref="Device.HelpFileName"/>
        public override string HelpFileName
        {
            get
            {
                return "Q_module.chm";
            }
        }

        /// <see cref="Device.DeviceShortKey"/>
        public override Keys DeviceShortKey
        {
            get
            {
                return (Keys.Control | Keys.ShiftKey | Keys.Space | Keys.LButton | Keys.RButton);
            }
        }

        /// <see cref="Device.IsDeviceSupported"/>
        public override bool IsDeviceSupported(ulong albatrosIdNum_)
        {
            // False unless all three checks pass: the id decodes as valid, it is a module id, and
            // the device memory lists it as supported.
            bool retVal = false;

            var albatrosId = new AlbatrosIdModule(albatrosIdNum_);
            if (albatrosId.IsValid)
            {
                if (albatrosId.IsModule())
                {
                    retVal = _deviceMemory.IsSupportedDevice(albatrosId);
                }
            }
            return retVal;
        }

        /// <see cref="IPluginDevices.GetDeviceAlbatrosId"/>
        public AlbatrosIdModule GetDeviceAlbatrosIdModule(ulong albatrosIdNum_ = 0ul)
        {
            // With the default argument of 0 this returns a module id built from zero.
            return new AlbatrosIdModule(albatrosIdNum_);
        }

        /// <see cref="IPluginDevices.GetDeviceAlbatrosId"/>
        public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0ul)
        {
            // Hands out the module-specific subtype through the base AlbatrosId signature.
            return GetDeviceAlbatrosIdModule(albatrosIdNum_);
        }

        /// <summary>
        /// Die Liste der von diesem Plugin unterstützen OEMs im ALBATROS ID.
        /// </summary>
        /// <see cref="DeviceComponent.GetSupportedAlbatrosIdOEMs"/>
        public override IList<EOEM> GetSupportedAlbatrosIdOEMs()
        {
            // A null result from OemData is not cached and is fetched again on the next call.
            if (_supportedAlbatrosIdOEMs == null)
            {
                _supportedAlbatrosIdOEMs = OemData.Inst.GetSupportedAlbatrosIdOEMs(Id);
            }

            return _supportedAlbatrosIdOEMs;
        }

        #endregion Device Member

        #region IPluginLanguages Member

        /// <see cref="IPluginLanguages.IsLanguageSupported"/>
        public bool IsLanguageSupported(CultureInfo ci_)
        {
            // Language checks are delegated to DeviceStaticData, so IsAvailable and these members
            // use the same language list.
            return DeviceStaticData.Inst.IsLanguageSupported(ci_);
        }

        /// <see cref="IPluginLanguages.GetSupportedLanguages"/>
        public IList<CultureInfo> GetSupportedLanguages()
        {
            return DeviceStaticData.Inst.GetSupportedLanguages();
        }

        #endregion IPluginLanguages Member


        #region OEM

        public override string OemSetName
        {
            get
            {
                if (string.IsNullOrEmpty(_oemSetName))
                {
                    // Looked up by the plugin Id in the OEM settings, while OemDataName uses
                    // OemData.Inst.
                    _oemSetName = OemSettings.GetOemPluginName(Id);
                }
                return _oemSetName;
            }
        }

        public override string OemDataName
        {
            get
            {
                if (string.IsNullOrEmpty(_oemDataName))
                {
                    _oemDataName = OemData.Inst.GetPluginName(Id);
                }
                return _oemDataName;
            }
        }

        private string OemModule5p5Heat
        {
            get
            {
                if (string.IsNullOrEmpty(_oemModule5p5Heat))
                {
                    _oemModule5p5Heat = OemData.Inst.OemModule5p5Heat();
                }
                return _oemModule5p5Heat;
            }
        }

        private string OemModule5p5WaterAMS
        {
            get
            {
                if (string.IsNullOrEmpty(_oemModule5p5WaterAMS))
                {
                    _oemModule5p5WaterAMS = OemData.Inst.OemModule5p5WaterAMS();
                }

                return _oemModule5p5WaterAMS;
            }
        }

        private string OemModule5p5WaterMO
        {
            get
            {
                if (string.IsNullOrEmpty(_oemModule5p5WaterMO))
                {
                    _oemModule5p5WaterMO = OemData.Inst.OemModule5p5WaterMO();
                }

                return _oemModule5p5WaterMO;
            }
        }


        public override string OemDeviceName(UInt64 albatrosId_)
        {
            string retVal = string.Empty;

            // A zero id gives an empty string without building an AlbatrosIdModule.
            if (albatrosId_ == 0ul)
            {
                return retVal;
            }

            var albatros = new AlbatrosIdModule(albatrosId_);
            // Ids that are not module ids also give an empty string. For module ids the tests run
            // in the order heat, water AMS, water MO, and the first one that matches picks the
            // name.
            if (!albatros.IsModule())
            {
                return retVal;
            }
            else if (albatros.IsModuleHeat())
            {
                retVal = OemModule5p5Heat;
            }
            else if (albatros.IsModuleWaterAMS())
            {
                retVal = OemModule5p5WaterAMS;
            }
            else if (albatros.IsModuleWaterMO())
            {
                retVal = OemModule5p5WaterMO;
            }
            else
            {
                // A module id of none of the three kinds falls back to the generic plugin name.
                retVal = OemDataName;
            }

            return retVal;
        }


        public override Icon OemDataIcon
        {
            get
            {
                if (_oemDataIcon == null)
                {
                    _oemDataIcon = OemData.Inst.GetPluginIcon(Id);
                }
                return _oemDataIcon;
            }
        }

        public override Image OemDataImage
        {
            get
            {
                if (_oemDataImage == null)
                {
                    _oemDataImage = OemData.Inst.GetPluginImage(Id);
                }
                return _oemDataImage;
            }
        }

        #endregion OEM

    }
    #endregion class PluginCreator
}
