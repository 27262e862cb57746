/*
 * Holds process-wide state for the heat plugin in a singleton. That state is one heat device
 * session, the device settings and a data item class factory, all created together with the
 * instance. Language questions are answered from the plugin's multi-language resources.
 * InitInstance, from the singleton init interface, initializes the session.
 */
using System.Globalization;
using System.Collections.Generic;

using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.heat;

namespace Taldetec.Plugins.Device.heat
{
    /// <summary>
    /// Multi-language singleton for this plugin; every language lookup here goes through ml.Inst.
    /// </summary>
    internal class ml : MultiLangBase<ml> { }

    //=================================================================
    class DeviceStaticData : Singleton<DeviceStaticData>, ISingletonInit
    {
        #region Implementation of ISingletonInit
        public void InitInstance()
        {
            _devSession.Init();
        }
        #endregion

        #region Construction / destruction
        public DeviceStaticData()
        {
        }
        #endregion Construction / destruction

        #region properties

        public DeviceSession DevSession
        {
            get { return _devSession; }
        }

        public DeviceSettings DeviceSettings
        {
            get { return _deviceSettings; }
        }

        public DataItemClassFactory DataItemClassFactory
        {
            get { return _dataItemClassFactory; }
        }
        #endregion

        #region methods

        public bool IsLanguageSupported(CultureInfo ci_)
        {
            CultureInfo culture = ml.Inst.GetSupportedCulture(ci_);
            // A null culture from the lookup means the language is not supported.
            return culture != null;
        }
        
        public IList<CultureInfo> GetSupportedLanguages()
        {
            return ml.Inst.GetSupportedCultures();
        }
        #endregion
        
        #region  (private) fields

        /// <summary>
        /// A heat-specific session; PluginCreator forwards its session, notification and shutdown
        /// calls to this one object.
        /// </summary>
        private readonly DeviceSession _devSession = new DeviceSessionHeat();

        private readonly DeviceSettings _deviceSettings = new DeviceSettings();

        private DataItemClassFactory _dataItemClassFactory = new DataItemClassFactory();
        #endregion  (private) fields
    }
}
