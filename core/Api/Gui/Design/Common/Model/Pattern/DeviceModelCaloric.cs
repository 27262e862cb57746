/*
 * Caloric device model. It reads session credentials from the caloric fields of the program
 * settings and supplies its own fallback password, keeping the base fallback user name.
 */
using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Plugins;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Api.Gui.Design.Common.Model.Pattern {

    public abstract class DeviceModelCaloric : DeviceModelBase {

        /// <summary>
        /// Replaces the base fallback password used when settings credentials are disabled or
        /// incomplete.
        /// </summary>
        public override string DefaultPassword {
            get { return "   "; }
        }

        protected DeviceModelCaloric( DeviceComponent component_ ) : base( component_ ) { }

        #region User/Credentials Management

        /// <summary>
        /// These getters are called together by UpdateProgramSettings in the base class. The flag
        /// decides whether the user and password are used.
        /// </summary>
        protected override string GetDeviceUserFromSettings( ProgramSettings settings_ ) {
            return settings_.OptDeviceUserCaloric;
        }

        protected override string GetDevicePasswordFromSettings( ProgramSettings settings_ ) {
            return settings_.OptDevicePwdCaloric;
        }

        protected override bool GetUseDeviceCredentialsFromSettings( ProgramSettings settings_ ) {
            return settings_.OptUseDeviceAndPwdCaloric;
        }

        #endregion User/Credentials Management
    }
}
