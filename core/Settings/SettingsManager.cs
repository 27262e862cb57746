/*
 * Forwards program-settings saves and reads to an ISettings component supplied through
 * ConnectInterface, which must be called first. Until then, saves are dropped, reads yield a
 * default ProgramSettings, and SelfTest returns false after logging its result through Tracker.
 */
using System.Reflection;

using Taldetec.Api;
using Taldetec.Api.Logging;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Settings.Interfaces;

namespace Taldetec.Settings
{
    public class SettingsManager : Singleton<SettingsManager>, ISingletonInit, ISettings, IArchitecture
    {
        /// <summary>
        /// Every settings call is delegated to this component; it stays null until ConnectInterface
        /// receives a non-null argument.
        /// </summary>
        ISettings _settingsData = null;
        public SettingsManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        public new void InitInstance()
        {
        }

        void ISingletonInit.InitInstance()
        {
        }
        #region ISettings Members  *********************************************
        public string SelfTestErrMsg { get; private set; }
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;

            bool retVal = _settingsData != null;

            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), Tracker.ResultAsText(retVal), string.Empty);

            return retVal;
        }

        /// <summary>
        /// A null argument is ignored, so an already connected component is kept rather than
        /// cleared.
        /// </summary>
        public void ConnectInterface(ISettings component_)
        {
            if (component_ != null)
                { _settingsData = component_; }
        }

        public void SaveProgramSettings(ProgramSettings settings_)
        {
            if (_settingsData != null)
                { _settingsData.SaveProgramSettings(settings_); }
        }

        public ProgramSettings ReadProgramSettings()
        {
            ProgramSettings mpSettingsObj = null;

            if (_settingsData != null)
                { mpSettingsObj = _settingsData.ReadProgramSettings(); }

            // Falls back to a new ProgramSettings so callers get an object whether no component is
            // connected or the component returned null.
            if (mpSettingsObj == null)
                { mpSettingsObj = new ProgramSettings(); }

            return mpSettingsObj;
        }

        #endregion///////////////////////////////////////////////////////////////
    }
}
