/*
 * Presenter for a device window that connects the view's action and help events to model commands
 * and can trigger an automatic readout. PostCreateControls does the wiring once the base has
 * created the controls. It builds the data, interaction and status managers, loads the external
 * data and subscribes the handlers. If commands were forwarded from outside, it also starts a
 * timer that retries until the model can hand out a ReadOut command. Each action handler has the
 * same shape: check unsaved changes or validate, close the editor, set DataManager flags, then
 * fetch a command by type and run it through the model. Dispose destroys the timer under its lock
 * and then releases the managers, the form and the model.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using Taldetec.Api.Tools;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Help;
using Taldetec.Api.Enums;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Gui.Checker;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Base.Presenter.Components;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Base.View.Properties;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Pattern;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;



namespace Taldetec.Api.Gui.Common.Design.Devices.Presenter.Pattern
{
    public partial class CommonDevicePresenter : DevicePresenter
    {
        /// <summary>
        /// Returned by GetAdditionalFeatureFlags. The aliases reuse the two base bits:
        /// HasMultiButton, Download and AskWalkbyToAmrAfterMultiConfig all test 0x0001, while
        /// CanRadioMode and PositionDialogForHelp test 0x0002.
        /// </summary>
        [Flags]
        protected enum EAdditionalFeatureFlags
        {
            None = 0,
            MultiParam = 0x0001,
            ResetErrorStatus = 0x0002,
            // Names the device families give the multi-configuration feature.
            HasMultiButton = MultiParam,
            Download = MultiParam,
            AskWalkbyToAmrAfterMultiConfig = MultiParam,
            CanRadioMode = ResetErrorStatus,
            PositionDialogForHelp = ResetErrorStatus
        }

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(CommonDevicePresenter));

        /// <summary>
        /// Elapsed calls 1 to 10 try to get a ReadOut command; the 11th call gives up and destroys
        /// the timer.
        /// </summary>
        private const uint MaxReadoutTimerTries = 10;

        /// <summary>
        /// The as-cast yields null when the base model does not implement IModel.
        /// </summary>
        protected IModel Model
        {
            get { return base.Model as IModel; }
        }

        protected InteractionManager InteractionManager { get; private set; }
        protected CommonDeviceDataManager DataManager { get; private set; }
        protected StatusBase StatusManager { get; private set; }
        protected DeviceDataItemsSet ExternalDevData { get; private set; }
        protected DeviceDataItemsSet ExternalCfgData { get; private set; }



        /// <summary>
        /// Created lazily by InitAndStartReadOutTimer and set back to null by DestroyReadOutTimer;
        /// the elapsed handler treats null as "already torn down".
        /// </summary>
        private System.Timers.Timer _readoutTimer = null;
        /// <summary>
        /// Guards the timer field and the call counter across the timer thread, PostCreateControls
        /// and Dispose.
        /// </summary>
        private object _readoutTimerLock = new object();

        /// <summary>
        /// Counts elapsed-handler runs; it is reset only when a new timer is built.
        /// </summary>
        private uint _readoutTimerCalls = 0;




        public CommonDevicePresenter(IDeviceModel model_, IDeviceView view_, DeviceDataItemsSet extDeviceData_, DeviceDataItemsSet extConfigData_, DeviceCommandForwardData extCmdForwardData_ = null)
            : base(model_, view_)
        {
            InitInstance(extDeviceData_, extConfigData_, extCmdForwardData_);
        }



        /// <summary>
        /// The default None means PostCreateControls subscribes neither multi-configuring nor
        /// reset-error-status.
        /// </summary>
        protected virtual EAdditionalFeatureFlags GetAdditionalFeatureFlags()
        {
            return EAdditionalFeatureFlags.None;
        }


        /// <summary>
        /// Readout sets DataManager.DisplayRadioModeDialog to true only when this returns true,
        /// whereas configuring assigns this result directly.
        /// </summary>
        protected virtual bool WantsRadioDialog()
        {
            return false;
        }


        /// <summary>
        /// Returning false stops configuring silently, after the grid was committed, validated and
        /// its write state cleared.
        /// </summary>
        protected virtual bool DoAdditionalConfigChecks()
        {
            return true;
        }


        protected virtual void DoAdditionalMultiConfigSettings()
        {
        }




        /// <summary>
        /// Only a true result (the user chose Yes) lets InvokeActionConfigureDefaultParameters
        /// reload the data and run the command.
        /// </summary>
        protected virtual bool AskBeforeStandardParameterization()
        {
            string mlStr = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_Ask, "ATTENTION!");
            mlStr += Environment.NewLine;
            mlStr += MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_TheStdParamInitWillBeLost,
                "Setting the default parameter values also resets the consumption data.{99}The current consumption data will be deleted from the device!{99}"
                + "If the consumption data are still needed, the current device database must be backed up before the action will be performed!{99}"
                + "Otherwise the consumption data of this device will be lost irrevocably!{99}{99}"
                + "Do you really want to perform the standard parameter assignment now?");

            return ShowAskDialog(mlStr);
        }




        /// <summary>
        /// Keeps the external sets for PostCreateControls and hands them, plus the forward data, to
        /// the model. Non-null forward data later triggers the automatic readout.
        /// </summary>
        private void InitInstance(DeviceDataItemsSet extDeviceData_, DeviceDataItemsSet extConfigData_, DeviceCommandForwardData extCmdForwardData_)
        {
            ExternalDevData = extDeviceData_;
            ExternalCfgData = extConfigData_;

            Model.SetExternalDeviceData(extDeviceData_);
            Model.SetExternalConfigData(extConfigData_);
            Model.SetCmdForwardData(extCmdForwardData_);
        }


        /// <summary>
        /// Needs the workspace display and the model's communication object, so it is called only
        /// after the base has created the controls.
        /// </summary>
        protected InteractionManager CreateInteractionManager()
        {
            IDeviceWorkspace workSpace = GetWorkspace();


            // Create and use interaction manager
            return (new InteractionManager(workSpace.Display, Model.Communication));
        }




        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);

            // Only a view that is a Form can be maximised; any other view skips this step.
            Form form = View as Form;
            if (form != null)
            {
                ProgramSettings programSettings = GetProgramSettings();
                if (programSettings != null)
                {
                    // Maximize window if programmer setting opt-form-mode is true.
                    if (programSettings.OptFormMode)
                    {
                        form.WindowState = FormWindowState.Maximized;
                    }
                }
            }

            // Created and initialised before SetData further down, which fills it with the
            // external sets.
            this.DataManager = CreateDataManager();
            this.DataManager.InitInstance();

            // Create InteractionManager
            this.InteractionManager = CreateInteractionManager();

            // Forwards the interaction manager's radio-mode request to the base presenter's
            // handler.
            InteractionManager.DisplayRadioModeDialog += new EventHandler<EventArgs>(base.DisplayRadioModeDialogFunc);


            // Creat StatusManager and initialize data
            StatusManager = CreateStatusManager();
            StatusManager.InitializeStatus();

            DataManager.SetData(ExternalDevData, ExternalCfgData);

            // The view must implement IPropertyActionSummary, IPropertyHelpSummary and
            // IPropertyViewClosing. A missing interface throws InvalidCastException partway
            // through, and subscriptions made before that point stay in place.
            IPropertyActionSummary actionSum = View as IPropertyActionSummary;
            if (actionSum == null)
                throw new InvalidCastException();

            actionSum.ActionReadOut += new EventHandler<EventArgs>(InvokeActionReadOut);
            actionSum.ActionConfiguring += new EventHandler<EventArgs>(InvokeActionConfiguring);
            actionSum.ActionConfigureDefaultParameters += new EventHandler<EventArgs>(InvokeActionConfigureDefaultParameters);
            actionSum.ActionSendInstallationTelegrams += new EventHandler<EventArgs>(InvokeActionSendInstallationTelegrams);

            // Optional actions are wired per flag bit; for example, flags of MultiParam alone wire
            // multi-configuring but not reset-error-status.
            if (HasAdditionalFeature(EAdditionalFeatureFlags.MultiParam))
            {
                actionSum.ActionMultiConfiguring += new EventHandler<EventArgs>(InvokeActionMultiConfiguring);
            }
            if (HasAdditionalFeature(EAdditionalFeatureFlags.ResetErrorStatus))
            {
                actionSum.ActionResetErrorStatus += new EventHandler<EventArgs>(InvokeActionResetErrorStatus);
            }

            IPropertyHelpSummary helpSum = View as IPropertyHelpSummary;
            if (helpSum == null)
                throw new InvalidCastException();

            helpSum.HelpContent += new EventHandler<EventArgs>(InvokeHelpContent);
            helpSum.HelpIndex += new EventHandler<EventArgs>(InvokeHelpIndex);
            helpSum.HelpSearch += new EventHandler<EventArgs>(InvokeHelpSearch);

            IPropertyViewClosing viewClazz = View as IPropertyViewClosing;
            if (viewClazz == null)
                throw new InvalidCastException();

            // Closing the view disposes this presenter.
            viewClazz.ViewClosed += new EventHandler<FormClosedEventArgs>(InvokeActionCloseDevice);

            // The success message appears only when both external sets were supplied; one set
            // alone shows nothing.
            if ((ExternalDevData != null) && (ExternalCfgData != null))
            {
                string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ReadFromDbSucceed, "The meter data were read successfully from database.");
                IDeviceWorkspace workSpace = GetWorkspace();

                workSpace.Display.Setting = DisplaySetting.None;
                workSpace.Display.Status.SetStatus(msg, StatusLevel.Info);
            }

            // Werden von außerhalb Kommandos übergeben, muss ReadOut automatisch ausgeführt werden!
            if (Model.CmdForwardData != null)
            {
                // While this block holds the lock, an early elapsed event waits for it to exit;
                // Thread.Sleep(0) only gives up the rest of the time slice.
                lock (this._readoutTimerLock)
                {
                    InitAndStartReadOutTimer();

                    Thread.Sleep(0);
                }
            }
        }




        /// <summary>
        /// Asks about unsaved edits first and returns without reading out when
        /// ShallActionBeCancelled returns true.
        /// </summary>
        protected void InvokeActionReadOut(object sender_, EventArgs evArgs_)
        {
            bool undoChanges;
            string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ReadOutChangesWillLost, "Changes will be lost when reading out new device data!");

            if (ShallActionBeCancelled(msg, out undoChanges))
                return;

            CloseEditor();


            // Set display radio mode flag
            if (this.WantsRadioDialog())
            {
                this.DataManager.DisplayRadioModeDialog = true;
            }

            // Keine Mulitparametrierung in DataManager
            this.DataManager.IsCloneDataForMultiparameterization = false;

            // The command is looked up by type; the Commander then attaches the data set the
            // command declares.
            CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.ReadOut);
            Model.RunCommand(cmd);
        }


        /// <summary>
        /// Commits the parameter grid and validates ConfigData, then runs the walk-by/AMR check and
        /// the subclass check before the Configuring command.
        /// </summary>
        protected void InvokeActionConfiguring(object sender_, EventArgs evArgs_)
        {
            CloseEditor();

            IDeviceWorkspace workSpace = GetWorkspace();
            IPropertyGridControlBase propGridCtl = workSpace.ParameterSettings.PropertyGrid;

            bool dataValid = false;
            // Validation runs only after a successful commit; either failure takes the else
            // branch, which refreshes the grid state and shows an error.
            bool isCommitted = propGridCtl.CommitChanges();
            if (isCommitted)
            {
                dataValid = this.Model.ConfigData.Validate(new System.ComponentModel.CancelEventArgs());
            }

            if (isCommitted && dataValid)
            {
                propGridCtl.ClearWriteState();

                // WBUS specific: check for AMR parametrization!
                WalkByAmrUdfChecker chk = new WalkByAmrUdfChecker(this.Model.ConfigData);
                if (chk.IsNextStepAllowed() == false)
                    return;


                if (DoAdditionalConfigChecks() == false)
                    return;



                // Set display radio mode flag
                this.DataManager.DisplayRadioModeDialog = this.WantsRadioDialog();
                // Keine Mulitparametrierung in DataManager
                this.DataManager.IsCloneDataForMultiparameterization = false;

                CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.Configuring);
                Model.RunCommand(cmd);
            }
            else
            {
                workSpace.ParameterSettings.PropertyGrid.UpdateDataState();

                string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ConfigProblemsOccurred, "The configuration can not be done! Not all fields could be validated.{99}Please check your entry and repeat the process.");
                workSpace.Display.Setting = DisplaySetting.None;
                workSpace.Display.Status.SetStatus(msg, StatusLevel.Error);
            }
        }


        /// <summary>
        /// Same pattern as configuring, but it works on the multi-parameter grid and
        /// DeviceDataForWriteMp, and has no walk-by or DoAdditionalConfigChecks step.
        /// </summary>
        protected void InvokeActionMultiConfiguring(object sender_, EventArgs evArgs_)
        {
            CloseEditor();

            IDeviceWorkspace workSpace = GetWorkspace();
            IPropertyGridControlBase propGridCtl = workSpace.MultiParameterSettings.PropertyGrid;

            bool dataValid = false;
            bool isCommitted = propGridCtl.CommitChanges();
            if (isCommitted)
            {
                dataValid = this.Model.DeviceDataForWriteMp.Validate(new System.ComponentModel.CancelEventArgs());
            }
            _log.DebugFormat("MP, isCommitted={0}, isValid={1}", isCommitted, dataValid);


            if (isCommitted && dataValid)
            {
                DoAdditionalMultiConfigSettings();




                // Readout and configuring set this flag back to false; only this path sets it to
                // true.
                this.DataManager.IsCloneDataForMultiparameterization = true;
                CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.MultiConfiguring);
                Model.RunCommand(cmd);
            }
            else
            {
                workSpace.MultiParameterSettings.PropertyGrid.UpdateDataState();

                string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ConfigProblemsOccurred, "The configuration can not be done! Not all fields could be validated.{99}Please check your entry and repeat the process.");
                workSpace.Display.Setting = DisplaySetting.None;
                workSpace.Display.Status.SetStatus(msg, StatusLevel.Error);
            }
        }


        /// <summary>
        /// Applies the unsaved-changes check before running ResetErrorStatus; it is wired only when
        /// the ResetErrorStatus bit is set.
        /// </summary>
        protected void InvokeActionResetErrorStatus(object sender_, EventArgs evArgs_)
        {
            bool undoChanges;
            string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ResetErrorStateChangesWillLost, "Changes will be lost when resetting the error status!");

            if (ShallActionBeCancelled(msg, out undoChanges))
                return;

            CloseEditor();

            CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.ResetErrorStatus);
            Model.RunCommand(cmd);
        }


        /// <summary>
        /// No unsaved-changes check here; the confirmation dialog takes its place, and the
        /// DataManager is reloaded before StandardParameterize runs.
        /// </summary>
        protected void InvokeActionConfigureDefaultParameters(object sender_, EventArgs evArgs_)
        {
            CloseEditor();

            if (AskBeforeStandardParameterization() == true)
            {
                BaseDataManager baseDataMgr = DataManager;
                baseDataMgr.ReloadData();

                CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.StandardParameterize);
                Model.RunCommand(cmd);
            }
        }


        /// <summary>
        /// Applies the same unsaved-changes check as readout before sending the installation
        /// telegrams.
        /// </summary>
        protected void InvokeActionSendInstallationTelegrams(object sender_, EventArgs evArgs_)
        {
            bool undoChanges;
            string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_TaldetecComParamChangesWillLost, "Changes will be lost when sending installation telegrams!");

            if (ShallActionBeCancelled(msg, out undoChanges))
                return;

            CloseEditor();

            CommandBase cmd = Model.CommandManager.GetCommand(ECommandType.SendInstallationTelegrams);
            Model.RunCommand(cmd);
        }




        /// <summary>
        /// Opens the model's help file at the jump address of the active navigation button.
        /// </summary>
        protected void InvokeHelpContent(object sender_, EventArgs evArgs_)
        {
            IDeviceWorkspace workspace = GetWorkspace();

            string strFileName = Model.HelpFile;
            string jump2Address = workspace.NavigationPanel.ActiveButton.HelpFileJumpAddress.ToString();

            HelpManager help = Singleton<HelpManager>.Inst;
            help.ShowPluginHelpJumpTo(jump2Address, strFileName);
        }


        /// <summary>
        /// Opens the index of the model's help file.
        /// </summary>
        protected void InvokeHelpIndex(object sender_, EventArgs evArgs_)
        {
            string strFileName = Model.HelpFile;

            HelpManager help = Singleton<HelpManager>.Inst;
            help.ShowPluginHelpIndex(strFileName);
        }


        /// <summary>
        /// Opens the search page of the model's help file.
        /// </summary>
        protected void InvokeHelpSearch(object sender_, EventArgs evArgs_)
        {
            string strFileName = Model.HelpFile;

            HelpManager help = Singleton<HelpManager>.Inst;
            help.ShowPluginHelpSearch(strFileName);
        }




        /// <summary>
        /// On the first call this creates a one-shot timer with a 10 ms interval. Later calls
        /// multiply the existing interval when the factor is above 1.0, so retries at 1.5 give 10,
        /// 15, 22.5, 33.75 ms and so on. Callers hold _readoutTimerLock.
        /// </summary>
        private void InitAndStartReadOutTimer(double intervalFactor_ = 1.0)
        {
            if (_readoutTimer == null)
            {
                this._readoutTimerCalls = 0;

                this._readoutTimer = new System.Timers.Timer();
                this._readoutTimer.Interval = 10;
                this._readoutTimer.Elapsed += new ElapsedEventHandler(OnReadoutTimerElapsed);
            }
            else
            {
                if (intervalFactor_ > 1.0)
                {
                    this._readoutTimer.Interval *= intervalFactor_;
                }
                _log.DebugFormat("InitAndStartReadOutTimer({0}/{1}): neus Intervall={2}ms", this._readoutTimerCalls, MaxReadoutTimerTries, this._readoutTimer.Interval);
            }

            // AutoReset false makes each Start fire only once; the elapsed handler decides whether
            // to restart.
            this._readoutTimer.AutoReset = false;
            this._readoutTimer.Start();
        }

        /// <summary>
        /// Removing a newly created delegate still unsubscribes, because delegate removal compares
        /// target and method. Callers hold the lock.
        /// </summary>
        private void DestroyReadOutTimer()
        {
            if (this._readoutTimer == null)
                return;

            this._readoutTimer.Stop();
            this._readoutTimer.Elapsed -= new ElapsedEventHandler(OnReadoutTimerElapsed);
            this._readoutTimer.Dispose();
            this._readoutTimer = null;
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread, because no SynchronizingObject
        /// is set.
        /// </summary>
        private void OnReadoutTimerElapsed(object sender_, ElapsedEventArgs evArgs_)
        {
            lock (this._readoutTimerLock)
            {
                // Dispose may have destroyed the timer while this event was already queued.
                if (this._readoutTimer == null)
                    return;


                this._readoutTimerCalls++;
                bool doAgain = true;


                CommandBase readoutCmd = null;
                if (this._readoutTimerCalls > MaxReadoutTimerTries)
                {
                    _log.ErrorFormat("OnReadoutTimerElapsed{0}/{1}): zu viele erfolglose Versuche; autom. ReadOut wird abgebrochen!",
                        this._readoutTimerCalls, MaxReadoutTimerTries);

                    doAgain = false;
                }
                else if ((this.Model != null) && (this.Model.CommandManager != null))
                {
                    readoutCmd = Model.CommandManager.GetCommand(ECommandType.ReadOut);
                }
                else
                {
                    _log.DebugFormat("OnReadoutTimerElapsed({0}/{1}): Noch nicht bereit, versuche es weiter...", this._readoutTimerCalls, MaxReadoutTimerTries);
                }


                if (readoutCmd != null)
                {
                    // zunächst ReadOut ausführen, dann sich selbst vernichten
                    doAgain = false;
                    // The timer is stopped before the readout runs and destroyed afterwards within
                    // the same locked call.
                    this._readoutTimer.Stop();


                    // versuche noch eine Progressanzeige hin zu bekommen
                    IDeviceWorkspace workSpace = GetWorkspace();
                    if ((workSpace != null) && (workSpace.Display != null) && (workSpace.Display.Progress != null))
                    {
                        string msg = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_ReadingDeviceData, "Reading device data...");
                        workSpace.Display.Progress.PerformStep(msg);
                    }

                    // This runs under the timer lock, so a concurrent Dispose waits until
                    // RunCommand returns.
                    Model.RunCommand(readoutCmd);
                }

                if (doAgain)
                {
                    // Restarts the timer with an interval 1.5 times the previous one.
                    Thread.Sleep(0);
                    InitAndStartReadOutTimer(1.5);
                }
                else
                {
                    DestroyReadOutTimer();
                }
            }
        }


        /// <summary>
        /// The default button is No and only Yes returns true; the caption is the form title, or
        /// empty when the view is not a Form.
        /// </summary>
        protected bool ShowAskDialog(string message_)
        {
            // use this method to display a question dialog with yes/no buttons in standard icds style
            Form form = View as Form;
            string caption = string.Empty;
            if (form != null)
            {
                caption = form.Text;
            }

            DialogResult dlgResult = TaldetecMsgBox.Show(form, message_, caption,
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            return (dlgResult == DialogResult.Yes) ? true : false;
        }


        /// <summary>
        /// True when any bit of feature_ is set in the subclass flags.
        /// </summary>
        private bool HasAdditionalFeature(EAdditionalFeatureFlags feature_)
        {
            return ((GetAdditionalFeatureFlags() & feature_) != 0);
        }



        protected void InvokeActionCloseDevice(object sender_, EventArgs evArgs_)
        {
            Dispose();
        }


        /// <summary>
        /// Checks ConfigData first, then the multi-parameter set, but only if the first check
        /// returned DialogResult.None. The return value is what callers cancel on, and it is true
        /// only when a dialog answered No. Yes sets undoChanges_ and returns false, and any other
        /// result except None also returns false and skips the second check.
        /// </summary>
        private bool ShallActionBeCancelled(string actionMsg_, out bool undoChanges_)
        {
            bool cancelNow = false;
            DeviceDataItemsSet configData = Model.ConfigData;
            DeviceDataItemsSet forWriteMpData = Model.DeviceDataForWriteMp;
            bool undoConfigData = false;

            undoChanges_ = false;

            if (configData != null)
            {
                DialogResult dlgResult = Utils.ChkChangedDataAndAskUserToDiscard(configData, actionMsg_);

                if (dlgResult == DialogResult.No)
                {
                    undoConfigData = true;
                }
                else if (dlgResult == DialogResult.Yes)
                {
                    undoChanges_ = true;
                }

                cancelNow = (dlgResult != DialogResult.None);
            }

            if (cancelNow == false && forWriteMpData != null)
            {
                DialogResult dlgResult = Utils.ChkChangedDataAndAskUserToDiscard(forWriteMpData, actionMsg_);

                if (dlgResult == DialogResult.No)
                {
                    undoConfigData = true;
                }
                else if (dlgResult == DialogResult.Yes)
                {
                    undoChanges_ = true;
                }

                cancelNow = (dlgResult != DialogResult.None);
            }

            return undoConfigData;
        }




        // from IDisposable
        public override void Dispose()
        {
            lock (_readoutTimerLock)
            {
                DestroyReadOutTimer();
            }

            base.Dispose();

            if (InteractionManager != null) InteractionManager.Dispose();
            if (DataManager != null) DataManager.Dispose();

            Form form = View as Form;
            if (form != null) form.Dispose();

            Model.Dispose();
        }
    }
}
