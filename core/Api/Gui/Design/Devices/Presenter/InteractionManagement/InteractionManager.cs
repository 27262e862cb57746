/*
 * Turns communication events into progress and status output on a display. The constructor
 * subscribes six handlers. A command start creates a fresh result collector, and each later
 * sequence, data or finish event advances the progress bar, counts a step and records sequence ids
 * and exit states. On a command finish or an error the collector is asked for an analysis, and its
 * text and level are shown. Both of those handlers clear _isActive and raise InteractionChanged
 * with ECommandType.None, while a command start raises it with the command's own type.
 */
using System;
using System.Threading;
using Taldetec.Api.Common.Commands;
using static Taldetec.Api.Core.ErrorEventArgs;
using Taldetec.Api.Threading;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    public sealed class InteractionManager : IInteractionManager
    {
        /// <summary>
        /// Raised from UpdateStatus with the current command type, or with None when a command
        /// ends.
        /// </summary>
        public event EventHandler<InteractionEventArgs> InteractionChanged;
        /// <summary>
        /// Raised instead of writing a status message when the error argument asks about the radio
        /// mode.
        /// </summary>
        public event EventHandler<EventArgs> DisplayRadioModeDialog;
        private readonly IMlaNodeInteractionTitle _mlaTitleNode = new MlaNodeInteractionTitle();
        private readonly IMlaNodeInteractionSubTitle _mlaSubTitleNode = new MlaNodeInteractionSubTitle();
        /// <summary>
        /// True only between a command start and its finish or error; progress events outside that
        /// window are ignored.
        /// </summary>
        private bool _isActive;
        private IStatusDisplay _viewDisplay;
        private IInteractionResultCollector _analyzer;
        private IPropertyCommunicationEventsSummary _communicationEvents;

        // ctor
        public InteractionManager(IStatusDisplay display_, IPropertyCommunicationEventsSummary communicationEvents_)
        {
            InitInstance(display_, communicationEvents_);
        }

        private void InitInstance(IStatusDisplay display_, IPropertyCommunicationEventsSummary communicationEvents_)
        {
            _viewDisplay = display_;
            _communicationEvents = communicationEvents_;

            // Events start arriving as soon as the constructor returns, and Dispose detaches
            // exactly these six handlers.
            communicationEvents_.CommandStarted += CommandExecStarted;
            communicationEvents_.CommandFinished += CommandExecFinished;
            communicationEvents_.SequenceStarted += SequenceExecStarted;
            communicationEvents_.SequenceFinished += SequenceExecFinished;
            communicationEvents_.DataReceived += SingleStepExecuted;
            communicationEvents_.ErrorReceived += InteractionErrorReceived;
        }

        public void Dispose()
        {
            // A null field marks a manager that is already disposed, so a second Dispose returns
            // without touching the events.
            if (_communicationEvents == null) return;
            _communicationEvents.CommandStarted -= CommandExecStarted;
            _communicationEvents.CommandFinished -= CommandExecFinished;
            _communicationEvents.SequenceStarted -= SequenceExecStarted;
            _communicationEvents.SequenceFinished -= SequenceExecFinished;
            _communicationEvents.DataReceived -= SingleStepExecuted;
            _communicationEvents.ErrorReceived -= InteractionErrorReceived;
            _communicationEvents = null;
        }

        private void InvokeInteractionChanged(InteractionEventArgs evArgs_)
        {
            // Copying the delegate first means a handler removed on another thread cannot leave a
            // null between the check and the call.
            var handler = InteractionChanged;
            if (handler != null)
            {
                handler(this, evArgs_);
            }
        }

        private void OnDisplayRadioModeDialog()
        {
            EventHandler<EventArgs> handler = DisplayRadioModeDialog;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new collector per command, so counts and states never carry over from the previous
        /// one.
        /// </summary>
        private void CommandExecStarted(object sender_, CommandStartedEventArgs evArgs_)
        {
            _isActive = true;

            _analyzer = new InteractionResultCollector(evArgs_.Command);

            var title = _mlaTitleNode.GetTitle(evArgs_.Command.CommandType);

            _viewDisplay.Setting = DisplaySetting.Progress;
            _viewDisplay.Progress.InitializeProgress(title, evArgs_.Command.Maximum);
            // The start event itself counts as the first step, both on the bar and in the
            // collector.
            _viewDisplay.Progress.PerformStep();

            _analyzer.AddStep();

            // Reset explicitly so the finish handler can tell whether any sequence reported an
            // exit.
            _analyzer.SequenceExitState = InteractionExit.None;
            _analyzer.LastStartedSequence = EAction.None;
            _analyzer.LastFinishedSequence = EAction.None;
            _analyzer.ErrorLevel = ESeverity.Lite;
            _analyzer.ErrorArgument = string.Empty;

            UpdateStatus(evArgs_.Command.CommandType);
        }

        private void CommandExecFinished(object sender_, CommandFinishedEventArgs evArgs_)
        {
            // A finish without an active command skips analysis and display but still notifies
            // listeners with None.
            if (_isActive)
            {
                _viewDisplay.Progress.PerformStep();
                _analyzer.AddStep();

                // A sequence exit state takes precedence; the command exit is used only if no
                // sequence reported one.
                if (_analyzer.SequenceExitState == InteractionExit.None)
                {
                    // If no sequence ever finished, the command's own exit decides the result; for
                    // example, a command that fails before any sequence ran reports the command
                    // exit.
                    _analyzer.SequenceExitState = evArgs_.Exit;
                }

                // The analysis reads the collector's counters and states as they stand now, so it
                // must follow the exit-state update above.
                IAnalyzeResult analyzeResult = _analyzer.Analyze();

                _viewDisplay.Setting = DisplaySetting.Status;
                _viewDisplay.Status.SetStatus(analyzeResult.StatusText, analyzeResult.StatusLevel);
            }

            UpdateStatus(ECommandType.None);

            _isActive = false;
        }

        private void SequenceExecStarted(object sender_, SequenceStartedEventArgs evArgs_)
        {
            if (_isActive)
            {
                // The flag is true here and false in the finish handler, so the two events of one
                // sequence can get different subtitles.
                string text = _mlaSubTitleNode.GetSubTitle(evArgs_.Id, true);


                // Each sequence start advances the bar twice, once with the subtitle and once
                // without, but counts only one collector step.
                _viewDisplay.Progress.PerformStep(text);
                _analyzer.AddStep();

                _analyzer.LastStartedSequence = evArgs_.Id;
                _viewDisplay.Progress.PerformStep();
            }
            else
            {
                // Events outside a command switch the display off, except for cloning, which keeps
                // its display.
                if (evArgs_.Command.CommandType != ECommandType.CloneDevice)
                {
                    _viewDisplay.Setting = DisplaySetting.Off;
                }

                UpdateStatus(evArgs_.Command.CommandType);
            }
        }

        private void SequenceExecFinished(object sender_, SequenceFinishedEventArgs evArgs_)
        {
            if (_isActive)
            {
                string text = _mlaSubTitleNode.GetSubTitle(evArgs_.Id, false);

                _viewDisplay.Progress.PerformStep(text);
                _analyzer.AddStep();

                _analyzer.LastFinishedSequence = evArgs_.Id;
                // Once any sequence has reported Failed, later sequences cannot overwrite it;
                // exits Success, Failed, Success leave Failed.
                if (_analyzer.SequenceExitState != InteractionExit.Failed)
                {
                    _analyzer.SequenceExitState = evArgs_.Exit;
                }
            }
        }

        private void SingleStepExecuted(object sender_, DataReceivedEventArgs evArgs_)
        {
            if (_isActive)
            {
                _viewDisplay.Progress.PerformStep();
                _analyzer.AddStep();

                // The collector counts only data ids 4, 5 and 10 toward the expected packages, but
                // every data event still advances the bar.
                _analyzer.AddData(evArgs_.DataId);
            }
        }

        /// <summary>
        /// The radio-mode question is not an error: it opens the dialog and writes no status, but
        /// still ends the active command.
        /// </summary>
        private void InteractionErrorReceived(object sender_, ErrorReceivedEventArgs evArgs_)
        {
            if (_isActive)
            {
                // Protocol argument string compared exactly; it must match what the sender emits.
                const string needToAskForDeviceRadioModeInformation = "AskAboutWalkbyToAmrSwitch";

                if (evArgs_.Argument == needToAskForDeviceRadioModeInformation)
                {
                    OnDisplayRadioModeDialog();
                }
                else
                {
                    // Setting Error makes the analysis append a hint chosen from this argument and
                    // severity.
                    _analyzer.ErrorArgument = evArgs_.Argument;
                    _analyzer.ErrorLevel = evArgs_.ErrorLevel;
                    _analyzer.SequenceExitState = InteractionExit.Error;

                    IAnalyzeResult analyzeResult = _analyzer.Analyze();

                    _viewDisplay.Setting = DisplaySetting.Status;
                    _viewDisplay.Status.SetStatus(analyzeResult.StatusText, analyzeResult.StatusLevel);
                }
            }

            // Cleared in every case, including the dialog path, so progress events that still
            // arrive for this command are ignored until a new command starts.
            _isActive = false;
            
            UpdateStatus(ECommandType.None);
        }

        private void UpdateStatus(ECommandType cmdType_)
        {
            // Listeners run synchronously on the thread that raised the communication event.
            var evArgs = new InteractionEventArgs(cmdType_);
            InvokeInteractionChanged(evArgs);
            // Yields the time slice after notifying listeners.
            Thread.Sleep(0);
        }
    }
}
