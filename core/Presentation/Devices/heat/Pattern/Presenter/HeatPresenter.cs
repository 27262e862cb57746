/*
 * Sets up and tears down the heat device mask. RunInstance builds the model, then the view, which
 * takes its read and parameterize commands from the model, then the data manager, the interaction
 * handler and the status manager, each needing the ones before it. When the form is shown and
 * command forwarding data exist, a single-shot timer retries until the view offers a read command
 * and then runs it. Each retry lengthens the interval by a factor of 1.5, and the timer gives up
 * on its tenth call. The timer fires on a thread-pool thread, so every start, stop and elapsed
 * call runs under _readoutTimerLock.
 */
namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    using System;
    using System.Threading;
    using System.Timers;
    using Taldetec.Api;
    using Taldetec.Api.Logging;
    using Taldetec.Communication;
    using Taldetec.Presentation.Commands.Interfaces;
    using Taldetec.Presentation.Data;
    using Taldetec.Presentation.Data.Interfaces;
    using Taldetec.Presentation.Devices.Commands.Base;
    using Taldetec.Presentation.Devices.Container.Interfaces;
    using Container = Taldetec.Presentation.Devices.Container;
    using Controls = Taldetec.Presentation.Devices.Controls;
    using Taldetec.Presentation.Devices.heat.Pattern.Model;
    using Taldetec.Presentation.Devices.heat.Pattern.Model.Interfaces;
    using Taldetec.Presentation.Devices.heat.Pattern.Presenter.StatusManagement;
    using Taldetec.Presentation.Devices.heat.Pattern.View;
    using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
    using Taldetec.Presentation.Devices.Pattern.Model;
    using Taldetec.Presentation.Devices.Pattern.Presenter;
    using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
    using Taldetec.Presentation.Pattern.Model.Interfaces;
    using Taldetec.Presentation.Pattern.View.Interfaces;

    /// <summary>
    /// The heat presenter class.
    /// </summary>
    internal class HeatPresenter : DevicePresenter
    {
        #region Fields   ---------------------------------------
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(HeatPresenter));

        private HeatDataManager _dataManager;
        private HeatStatusManager _heatStatusManager;

        /// <summary>
        /// Null whenever no automatic readout is pending; the Elapsed handler checks for null to
        /// detect that the timer was already destroyed.
        /// </summary>
        private System.Timers.Timer _readoutTimer = null;
        private object _readoutTimerLock = new object();
        /// <summary>
        /// Counts Elapsed calls since the timer was created; it is reset only when a new timer is
        /// made, not on retries.
        /// </summary>
        private UInt32 _readoutTimerCalls = 0;
        /// <summary>
        /// Because the counter is compared with &gt;=, the tenth call gives up, so at most nine
        /// calls look for the read command.
        /// </summary>
        private const UInt32 MaxReadoutTimerTries = 10;
        #endregion

        #region Constructors -----------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="HeatPresenter"/> class.
        /// </summary>
        /// <param name="deviceMaskData_">
        /// The device mask data.
        /// </param>
        internal HeatPresenter(IDeviceMaskData deviceMaskData_)
            : base(deviceMaskData_)
        {
        }
        #endregion

        #region Properties -------------------------------------
        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        private IHeatModel Model
        {
            get
            {
                // The as cast yields null when the base model is not an IHeatModel.
                return base.Model as IHeatModel;
            }

            set
            {
                base.Model = value;
            }
        }

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        private IHeatView View
        {
            get
            {
                return base.View as IHeatView;
            }

            set
            {
                base.View = value;
            }
        }

        /// <summary>
        /// Kept so that DestroyPresenter can dispose it and detach its communication handlers.
        /// </summary>
        private HeatInteraction InteractionGuard { get; set; }
        #endregion

        #region Methods ----------------------------------------
        /// <summary>
        /// The run instance function.
        /// </summary>
        protected override void RunInstance()
        {
            // The base runs first; the steps below read base.RuntimeData.
            base.RunInstance();

            this.InitializeModel();
            this.InitializeView();
            this.InitializePresenter();
        }

        /// <summary>
        /// Initializes the model.
        /// </summary>
        private void InitializeModel()
        {
            // init command forwarding data
            var commandForwardData = base.RuntimeData.CmdForwardData;

            // create model
            this.Model = new HeatModel(
                base.RuntimeData.Plugin,
                commandForwardData);

            // create model
            this.Model.Create();
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        private void InitializeView()
        {
            this.View = new HeatView(
                base.RuntimeData.MainForm,
                base.RuntimeData.Plugin);

            // create view
            this.View.Create();

            // initialize commands
            this.View.ReadDeviceCommand = this.Model.GetCommand(Api.Common.Commands.ECommandType.ReadDevice);
            // The readout timer later runs ReadDeviceCommand through the view, so these commands
            // must be set before the form is shown.
            this.View.ParamDeviceCommand = this.Model.GetCommand(Api.Common.Commands.ECommandType.Parameterize);

            // set presenter
            this.View.Presenter = this;
        }

        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        private void InitializePresenter()
        {
            this._dataManager = new HeatDataManager(
                this.Model,
                this.View);

            this._dataManager.SetData(
                base.RuntimeData.DeviceData,
                base.RuntimeData.ConfigData);

            // Removing before adding ensures the handler is attached only once.
            this._dataManager.UpdateData -= this.OnDataManagerUpdateData;
            this._dataManager.UpdateData += this.OnDataManagerUpdateData;

            // The HeatInteraction constructor resets ViewerStatus to None, so it must be created
            // before the Result status below is set, or it would overwrite it.
            this.InteractionGuard = new HeatInteraction(
                this.View.Workspace,
                this.Model.Communication);

            this.InitializeHeat5HelpManagement();

            // register view events
            this.View.Form.Shown += this.OnFormShown;
            this.View.Form.Closed += this.OnFormClose;

            // check for configured device
            if ((base.RuntimeData.DeviceData != null) && (base.RuntimeData.ConfigData != null))
            {
                // device already ok
                this.View.Workspace.ViewerStatus = Container.ViewerStatus.Result;
                // When both device and config data are already present, a successful result is
                // shown immediately.
                this.View.Workspace.StatusViewer.StatusImage.State = Controls.StatusImageStates.Ok;
                this.View.Workspace.StatusViewer.StatusMessage.Text = ml.ml_string(74, "The meter data were read successfully from database.");
            }

            // Created last because it takes the data manager built above.
            this._heatStatusManager = new HeatStatusManager(
                this.View,
                this.Model,
                this._dataManager);
            this._heatStatusManager.InitializeStatus();
        }

        /// <summary>
        /// Rebuilds RuntimeData from the event, keeping the form and plugin, taking the reported
        /// device and config data, and passing null as the fifth argument; a null event argument
        /// leaves RuntimeData unchanged.
        /// </summary>
        private void OnDataManagerUpdateData(object sender_, ModelDataEventArgs evArgs_)
        {
            if (null == evArgs_)
            {
                return;
            }

            base.RuntimeData = new DeviceMaskData(
                base.RuntimeData.MainForm,
                base.RuntimeData.Plugin,
                evArgs_.DeviceData,
                evArgs_.ConfigData,
                null);
        }

        /// <summary>
        /// The caller must hold _readoutTimerLock. The first call creates the timer with 10 ms.
        /// Later calls reuse it and multiply the interval only when the factor exceeds 1.0, so the
        /// default restarts with the same interval. With 1.5 the intervals run 10, 15, 22.5, 33.75
        /// ms and so on.
        /// </summary>
        private void InitAndStartReadOutTimer(double intervalFactor_ = 1.0d)
        {
            if (null == _readoutTimer)
            {
                this._readoutTimerCalls = 0;

                this._readoutTimer = new System.Timers.Timer();
                this._readoutTimer.Interval = 10.0d; // erstes Mal: unmittelbar nach Start
                this._readoutTimer.Elapsed += this.OnReadoutTimerElapsed;
            }
            else
            {
                if (intervalFactor_ > 1.0)
                {
                    this._readoutTimer.Interval *= intervalFactor_; // stepwise: lengthen...
                }

                _log.DebugFormat("InitAndStartReadOutTimer({0}/{1}): neus Intervall={2}ms", this._readoutTimerCalls, MaxReadoutTimerTries, this._readoutTimer.Interval);
            }

            // eCos-Device antwortet, sobald es bereit ist -> single shot!
            this._readoutTimer.AutoReset = false;

            // With AutoReset false, each Start yields a single Elapsed, so every retry needs an
            // explicit restart.
            this._readoutTimer.Start();
        }

        private void DestroyReadOutTimer()
        {
            if (null == _readoutTimer)
            {
                return;
            }
            
            this._readoutTimer.Stop();

            // Unsubscribing, disposing and setting the field to null together make any Elapsed
            // call already queued find null and return.
            this._readoutTimer.Elapsed -= this.OnReadoutTimerElapsed;
            this._readoutTimer.Dispose();
            this._readoutTimer = null;
        }

        private void OnReadoutTimerElapsed(object sender_, ElapsedEventArgs evArgs_)
        {
            lock (this._readoutTimerLock)
            {
                // Incremented before the null check, so a call that finds the timer destroyed
                // still counts.
                this._readoutTimerCalls++;

                if (null == this._readoutTimer)
                {
                    // bereits beendet!
                    return;
                }

                // come back later?!
                bool startAgain = true;
                Presentation.Devices.Commands.Base.IDeviceCommand readDeviceCommand = null;

                // The tenth call gives up. Otherwise the read command is taken when the view
                // exists; if there is no view yet, or the view has no read command, startAgain
                // stays true and another try is scheduled.
                if (this._readoutTimerCalls >= MaxReadoutTimerTries)
                {
                    // zu viele Versuche - Endlosschleife!
                    _log.ErrorFormat("OnReadoutTimerElapsed{0}/{1}): zu viele erfolglose Versuche; autom. ReadOut wird abgebrochen!", this._readoutTimerCalls, MaxReadoutTimerTries);
                    startAgain = false;
                }
                else if (null != View)
                {
                    readDeviceCommand = this.View.ReadDeviceCommand;
                }
                else
                {
                    _log.DebugFormat("OnReadoutTimerElapsed({0}/{1}): Noch nicht bereit, versuche es weiter...", this._readoutTimerCalls, MaxReadoutTimerTries);
                }

                if (null != readDeviceCommand)
                {
                    // läuft!
                    startAgain = false;
                    // stop (single shot):
                    this._readoutTimer.Stop();

                    // Each level is checked because the workspace or its progress viewer may not
                    // exist yet.
                    if (null != View && View.Workspace != null && View.Workspace.ProgressViewer != null)
                    {
                        string progressValueText = ml.ml_string(14, "Reading device data...");
                        this.View.Workspace.ProgressViewer.PerformStep(progressValueText);
                    }

                    // aktion direct!
                    readDeviceCommand.Execute();
                }

                if (startAgain)
                {
                    // Yields the rest of the current time slice before the retry is scheduled.
                    Thread.Sleep(0);

                    // und noch einmal
                    this.InitAndStartReadOutTimer(1.5); // step/geometrical
                }
                else
                {
                    // On success or give-up the timer is destroyed, so the counter and interval
                    // start fresh the next time the form is shown.
                    this.DestroyReadOutTimer();
                }

            }

        }

        private void OnFormShown(object sender_, EventArgs evArgs_)
        {
            // Automatic readout starts only when command forwarding data are present.
            if (this.RuntimeData != null && this.RuntimeData.CmdForwardData != null)
            {
                lock (this._readoutTimerLock)
                {
                    this.InitAndStartReadOutTimer(); // erster Versuch!
                }
            }
        }

        private void OnFormClose(object sender_, EventArgs evArgs_)
        {
            lock (this._readoutTimerLock)
            {
                this.DestroyReadOutTimer();
            }

            // Runs after the timer is destroyed, so no automatic readout can still start on the
            // port released for the model's session id.
            ComManager.Inst.ReleaseComPort(this.Model.GetSessionId());
        }

        protected override void DestroyInstance()
        {
            // The base is destroyed first, then the model, then the presenter helpers.
            base.DestroyInstance();

            this.DestroyModel();
            this.DestroyPresenter();
        }

        private void DestroyModel()
        {
            // destroy model
            this.Model.DestroyModel();
        }

        private void DestroyPresenter()
        {
            // Each helper is null-checked and cleared, so repeated calls do nothing more.
            if (this._dataManager != null)
            {
                this._dataManager.Dispose();
                this._dataManager = null;
            }

            if (this.InteractionGuard != null)
            {
                this.InteractionGuard.Dispose();
                this.InteractionGuard = null;
            }

            // the status manager leaves the COM manager's and the settings' events with the mask
            if (this._heatStatusManager != null)
            {
                // The status manager is only detached from its events and dropped, not disposed.
                this._heatStatusManager.UnregisterEventHandler();
                this._heatStatusManager = null;
            }
        }

        #endregion
    }
}
