/*
 * Options page with general settings and per-device login credentials. The constructor localizes
 * the label texts. LoadUserPwdSettings and SaveUserPwdSettings move a user, a password and a use
 * flag for each of four device types (caloric, heat, module, water) between a ProgramSettings
 * object and the matching credential control on its own tab. ValidateData checks those four
 * controls in a fixed order and, on the first failure, brings its tab and field into focus.
 */
using Taldetec.Api.Settings.BusinessObjects;
using System.Windows.Forms;
using Taldetec.Api;

namespace Taldetec.Api.Gui.Forms.OptionForm
{
    using MultiLang = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

    /// <summary>
    /// Option page for General setting. Language change etc.
    /// </summary>
    public partial class PageGeneral : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PageGeneral()
        {
            // Must run first, because it creates the controls that the following lines set; before
            // this call they are null.
            InitializeComponent();

            // Each call gets a numeric text id plus the designer's English text, and the result
            // overwrites the designer's default text.
            this.grbGeneralSettings.Text = MultiLang.ml_string(44, "General");
            this.lbAskBeforeCloseApp.Text = MultiLang.ml_string(1074, "Ask before quit the application");
            this.lbAskBeforeCloseDevice.Text = MultiLang.ml_string(1066, "Ask before closing the device mask");
            this.lbOptForm.Text = MultiLang.ml_string(1076, "Maximize device mask at opening");
            this.lbLangSettings.Text = MultiLang.ml_string(1075, "Current language");
            this.lbLangSetWarn.Text = MultiLang.ml_string(1073,
                "Language change requires a program restart. " +
                "All open Windows will be automatically closed and " +
                "all communications are automatically switched off");
        }//PageGeneral

        /// <summary>
        /// Initialize control
        /// </summary>
        public void InitControl()
        {
            // Forwards initialization to all four credential controls, one per device tab.
            this.ucCredentialsCaloric.InitControl();
            this.ucCredentialsHeat.InitControl();
            this.ucCredentialsModule.InitControl();
            this.ucCredentialsWater.InitControl();
        }//InitControl

        /// <summary>
        /// Load user/password data correspondig to device type
        /// </summary>
        /// <param name="progSettings_"></param>
        public void LoadUserPwdSettings(ProgramSettings progSettings_)
        {
            // Each device maps the same three properties, and SaveUserPwdSettings mirrors them in
            // reverse. A new device type needs a tab, a credential control, entries in both
            // methods and a branch in ValidateData.
            this.ucCredentialsCaloric.User = progSettings_.OptDeviceUserCaloric;
            this.ucCredentialsCaloric.Password = progSettings_.OptDevicePwdCaloric;
            this.ucCredentialsCaloric.UseCredentials = progSettings_.OptUseDeviceAndPwdCaloric;
            this.ucCredentialsHeat.User = progSettings_.OptDeviceUserHeat;
            this.ucCredentialsHeat.Password = progSettings_.OptDevicePwdHeat;
            this.ucCredentialsHeat.UseCredentials = progSettings_.OptUseDeviceAndPwdHeat;
            this.ucCredentialsModule.User = progSettings_.OptDeviceUserModule;
            this.ucCredentialsModule.Password = progSettings_.OptDevicePwdModule;
            this.ucCredentialsModule.UseCredentials = progSettings_.OptUseDeviceAndPwdModule;
            this.ucCredentialsWater.User = progSettings_.OptDeviceUserWater;
            this.ucCredentialsWater.Password = progSettings_.OptDevicePwdWater;
            this.ucCredentialsWater.UseCredentials = progSettings_.OptUseDeviceAndPwdWater;
       }//LoadUserPwdSettings

        /// <summary>
        /// Save user/password data to device type
        /// </summary>
        /// <param name="progSettings_"></param>
        public void SaveUserPwdSettings(ProgramSettings progSettings_)
        {
            // Copies the current control values back as they stand. No validation happens here;
            // ValidateData is a separate call.
            progSettings_.OptDeviceUserCaloric = this.ucCredentialsCaloric.User;
            progSettings_.OptDevicePwdCaloric  = this.ucCredentialsCaloric.Password;
            progSettings_.OptUseDeviceAndPwdCaloric = this.ucCredentialsCaloric.UseCredentials;
            progSettings_.OptDeviceUserHeat = this.ucCredentialsHeat.User;
            progSettings_.OptDevicePwdHeat  = this.ucCredentialsHeat.Password;
            progSettings_.OptUseDeviceAndPwdHeat = this.ucCredentialsHeat.UseCredentials;
            progSettings_.OptDeviceUserModule = this.ucCredentialsModule.User;
            progSettings_.OptDevicePwdModule  = this.ucCredentialsModule.Password;
            progSettings_.OptUseDeviceAndPwdModule = this.ucCredentialsModule.UseCredentials;
            progSettings_.OptDeviceUserWater = this.ucCredentialsWater.User;
            progSettings_.OptDevicePwdWater  = this.ucCredentialsWater.Password;
            progSettings_.OptUseDeviceAndPwdWater = this.ucCredentialsWater.UseCredentials;
        }//SaveUserPwdSettings

        public void UpdateRedTextboxes()
        {
        }//UpdateRedTextboxes

        /// <summary>
        ///  Validation of all relevant controls.
        /// </summary>
        /// <returns>true - if all user inputs are OK</returns>
        public bool ValidateData()
        {
            // faultyTabPage stays null unless a check fails, so it alone decides the result. The
            // else branch below assigns faultyCredCtrl null so the variable is definitely assigned
            // on every path.
            TabPage faultyTabPage = null;
            UcCredentials faultyCredCtrl;

            // Checks run in the order caloric, heat, module, water and stop at the first failure,
            // so controls after it are not validated in this call. For example, if heat and water
            // both fail, only the heat tab is selected.
            if (!this.ucCredentialsCaloric.ValidateData())
            {
                faultyTabPage = this.tabPageDeviceCaloric;
                faultyCredCtrl = this.ucCredentialsCaloric;
            }
            else if (!this.ucCredentialsHeat.ValidateData())
            {
                faultyTabPage = this.tabPageDeviceHeat;
                faultyCredCtrl = this.ucCredentialsHeat;
            }
            else if (!this.ucCredentialsModule.ValidateData())
            {
                faultyTabPage = this.tabPageDeviceModule;
                faultyCredCtrl = this.ucCredentialsModule;
            }
            else if (!this.ucCredentialsWater.ValidateData())
            {
                faultyTabPage = this.tabPageDeviceWater;
                faultyCredCtrl = this.ucCredentialsWater;
            }
            else
                faultyCredCtrl = null;

            // The tab is selected before the field gets focus so that the faulty field sits on the
            // visible page.
            if (faultyTabPage != null)
            {
                //Focus to faulty tab first
                this.tabCtrlDevicePwd.SelectTab(faultyTabPage);

                //Set focus to faulty field
                faultyCredCtrl.SetFocusToFaultyField();
            }

            // Returns true only when all four credential controls passed.
            return faultyTabPage == null;
        }//ValidateData
    }//class
}//ns
