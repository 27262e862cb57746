using System.Configuration;

namespace Taldetec.Api.Gui.Properties
{
    /// <summary>
    /// User settings of the GUI library. IsApplicationRestart is set before the program restarts
    /// itself after a language change, so the new start skips the splash and the single-instance
    /// check; Program resets it.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        #region fields

        private static readonly Settings _defaultInstance = (Settings)Synchronized(new Settings());

        #endregion

        #region properties

        public static Settings Default
        {
            get { return _defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsApplicationRestart
        {
            get { return (bool)this["IsApplicationRestart"]; }
            set { this["IsApplicationRestart"] = value; }
        }

        #endregion
    }
}
