using System.ComponentModel;

using Taldetec.Presentation.Common.Pattern.Presenter;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Devices.Commands;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Commands.Interfaces;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.Presenter {
    /// <summary>
    /// This abstract class covers base functionality of all device presenter.
    /// To make this class more readable all logic of data exchange (model - presenter - view) 
    /// is included here.
    /// The concrete implementation serves simple "connect and forget" behavior by the action 
    /// control base presenter.
    /// </summary>
    internal abstract class DevicePresenter : CommonPresenter {
        #region Attributes (protected)

        /// <summary>
        /// The getter yields null if the runtime data is not device mask data. The setter rejects
        /// null with ArgumentNullException.
        /// </summary>
        protected new IDeviceMaskData RuntimeData {
            get { return base.RuntimeData as IDeviceMaskData; }
            set {
                if (value == null)
                    throw new System.ArgumentNullException();
                base.RuntimeData = value;
            }
        }
        protected new IDeviceModel Model {
            get { return base.Model as IDeviceModel; }
            set { base.Model = value; }
        }
        protected IDeviceBaseView View {
            get { return base.View as IDeviceBaseView; }
            set { base.View = value; }
        }
        #endregion
        #region Construction (protected)

        internal DevicePresenter(IDeviceMaskData deviceMaskData_)
            : base(deviceMaskData_) {
        }
        #endregion
        #region CommonPresenter (protected  override functionality)

        protected override void RunInstance() {
            base.RunInstance();
        }

        #endregion
        #region Concrete Implementation for DVR (specified help)

        /// <summary>
        /// This base class provides general help functionality.
        /// </summary>
        protected void InitializeHeat5HelpManagement() {
            // Create the help commands
            CreateDeviceHelpCommands();
            // Init help commands
            InitializeDeviceHelpCommands();
        }
        #region Create and connect specific help commands

        /// <summary>
        /// Creates the general help commands.
        /// </summary>
        private void CreateDeviceHelpCommands() {
            View.MenuBar.HelpContent.Command = new HelpContentDeviceCommand();
            View.MenuBar.HelpSearch.Command = new HelpSearchDeviceCommand();
        }
        private void InitializeDeviceHelpCommands() {
            View.MenuBar.HelpContent.Command.Executing += BeforeHelpContentExecuted;
            View.MenuBar.HelpSearch.Command.Executing += BeforeHelpIndexAndFindExecuted;
        }
        private void BeforeHelpContentExecuted(object sender_, CancelEventArgs evArgs_) {
            // Convert to right command type
            IHelpContentDeviceCommand diCmd = sender_ as IHelpContentDeviceCommand;

            // If the sender is not the expected command type, execution is cancelled instead of
            // opening help without a file.
            if (diCmd == null) {
                // If the commands reference is not available abort!
                evArgs_.Cancel = true;
            }
            else {
                // The file and jump address are read just before execution, so help opens at the
                // navigator page that is active at that moment.
                diCmd.HelpFile = Model.PluginInfo.HelpFileName;
                diCmd.JumpAddress = View.Workspace.Navigator.GetActiveHelpJumpAddress();
            }
        }
        private void BeforeHelpIndexAndFindExecuted(object sender_, CancelEventArgs evArgs_) {
            // Convert to right command type
            IDeviceHelpCommand diCmd = sender_ as IDeviceHelpCommand;

            // The search command only needs the help file. It is cancelled when the sender has the
            // wrong type.
            if (diCmd == null) {
                // If the commands reference is not available abort!
                evArgs_.Cancel = true;
            }
            else
                diCmd.HelpFile = Model.PluginInfo.HelpFileName;
        }
        #endregion
        #endregion
    }
}
