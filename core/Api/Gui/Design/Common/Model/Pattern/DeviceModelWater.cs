/*
 * Water device model. It reads session credentials from the water fields of the program settings
 * and keeps the base fallback user name and password.
 */
using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Plugins;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Api.Gui.Design.Common.Model.Pattern {

    public abstract class DeviceModelWater : DeviceModelBase {

        protected DeviceModelWater( DeviceComponent component_ ) : base( component_ ) { }

        #region User/Credentials Management

        /// <summary>
        /// Called by the base UpdateProgramSettings. An empty value here makes the base class use
        /// the default credentials.
        /// </summary>
        protected override string GetDeviceUserFromSettings( ProgramSettings settings_ ) {
            return settings_.OptDeviceUserWater;
        }

        protected override string GetDevicePasswordFromSettings( ProgramSettings settings_ ) {
            return settings_.OptDevicePwdWater;
        }

        protected override bool GetUseDeviceCredentialsFromSettings( ProgramSettings settings_ ) {
            return settings_.OptUseDeviceAndPwdWater;
        }

        #endregion User/Credentials Management
    }

}
