/*
 * Turns the device communication events of one command into what the workspace shows: while a
 * command runs, the progress viewer advances, and when it ends, the status viewer shows a result.
 * Each command start creates a fresh HeatResultAnalyzer. It collects the steps, the last started
 * and finished sequence ids, the received data ids, the exit state and any error. Every other
 * handler acts only while the workspace status is Progress, so events arriving before a command
 * starts or after its result is shown are ignored. A finish or an error evaluates the analyzer and
 * switches the workspace to Result. Dispose detaches every handler.
 */
namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    using System;
    using Taldetec.Api.Core;
    using Taldetec.Api.Threading;
    using Taldetec.Presentation.Devices.Commands.Base;
    using Taldetec.Presentation.Devices.Container;
    using Taldetec.Presentation.Devices.Container.Interfaces;
    using Taldetec.Presentation.Devices.heat.Localization.Summary;
    using Taldetec.Presentation.Devices.Pattern.Model;

    internal sealed class HeatInteraction : IDisposable
    {
        /// <summary>
        /// Null until the first CommandStarted and replaced on each one; the other handlers reach
        /// it only after passing the Progress check.
        /// </summary>
        private IHeatResultAnalyzer _analyzer;

        private readonly IDeviceWorkspace _workspace;
        private readonly IDeviceInteractionEvents _events;
        /// <summary>
        /// Supplies the title text for a command type and the sub-title texts for a sequence id.
        /// </summary>
        private readonly IInteractionSummary _translated = new InteractionSummary();

        internal HeatInteraction(IDeviceWorkspace deviceWorkspace_, IDeviceInteractionEvents communication_)
        {
            if (null == deviceWorkspace_)
            {
                throw new ArgumentNullException("deviceWorkspace_", "The workspace object must not be null!");
            }

            if (null == communication_)
            {
                throw new ArgumentNullException("communication_", "The communication events must not be null!");
            }
       
            this._workspace = deviceWorkspace_;
            this._events = communication_;

            // The status is reset to None before the handlers are attached, so none of them acts
            // until a command start sets Progress.
            this.InitializeProperties();
            this.RegisterEventHandler();
        }

        private void InitializeProperties()
        {
            this._workspace.ViewerStatus = ViewerStatus.None;
        }

        private void RegisterEventHandler()
        {
            this._events.CommandStarted += this.OnInteractionStarted;
            this._events.CommandFinished += this.OnInteractionFinished;
            this._events.SequenceStarted += this.OnSequenceStarted;
            this._events.SequenceFinished += this.OnSequenceFinished;
            this._events.DataReceived += this.OnSequenceSingleStep;
            this._events.ErrorReceived += this.OnInteractionFailed;
        }

        /// <summary>
        /// Detaches every handler attached in RegisterEventHandler; until this runs, the events
        /// object keeps this instance reachable and its handlers keep updating the workspace.
        /// </summary>
        public void Dispose()
        {
            this._events.CommandStarted -= this.OnInteractionStarted;
            this._events.CommandFinished -= this.OnInteractionFinished;
            this._events.SequenceStarted -= this.OnSequenceStarted;
            this._events.SequenceFinished -= this.OnSequenceFinished;
            this._events.DataReceived -= this.OnSequenceSingleStep;
            this._events.ErrorReceived -= this.OnInteractionFailed;
        }

        private void OnInteractionStarted(object sender_, CommandStartedEventArgs evArgs_)
        {
            // Every command start switches to Progress, even if a previous result is still shown;
            // the check right after returns early if the workspace does not report Progress after
            // the assignment.
            this._workspace.ViewerStatus = ViewerStatus.Progress;
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            // A new analyzer discards everything gathered for the previous command.
            this._analyzer = new HeatResultAnalyzer(evArgs_.Command);

            // The explicit cast throws InvalidCastException if the command does not implement
            // IDeviceCommandProperties.
            IDeviceCommandProperties commandProperties = (IDeviceCommandProperties)evArgs_.Command;
            string title = this._translated.GetTitle(evArgs_.Command.CommandType);
            int maxSteps = commandProperties.MaximumSteps;

            this._workspace.ProgressViewer.Initialize(title, maxSteps);
            // The command start itself is counted as a step in both the viewer and the analyzer.
            this._workspace.ProgressViewer.PerformStep();
            this._analyzer.AddStep();
            // Resets the per-command state so that exit state, sequence ids and error text from an
            // earlier command cannot reach this result.
            this._analyzer.SequenceExitState = BaseInteractionExit.None;
            this._analyzer.LastStartedSequenceId = EAction.None;
            this._analyzer.LastFinishedSequenceId = EAction.None;
            this._analyzer.SetErrorInformation(ErrorEventArgs.ESeverity.None, string.Empty);
        }

        private void OnInteractionFinished(object sender_, CommandFinishedEventArgs evArgs_)
        {
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            this._workspace.ProgressViewer.PerformStep();
            this._analyzer.AddStep();

            // An exit state already recorded by a sequence takes priority; the command's own exit
            // is used only when none was set, e.g. a command with no sequences.
            if (this._analyzer.SequenceExitState == BaseInteractionExit.None)
            {
                this._analyzer.SequenceExitState = evArgs_.Exit;
            }

            // Evaluate must run before GetResultStatus and GetResultMessage read the outcome.
            // Switching to Result makes every handler ignore further events until the next command
            // start.
            this._analyzer.Evaluate();
            this._workspace.ViewerStatus = ViewerStatus.Result;
            this._workspace.StatusViewer.StatusImage.State = this._analyzer.GetResultStatus();
            this._workspace.StatusViewer.StatusMessage.Text = this._analyzer.GetResultMessage();
        }


        private void OnSequenceStarted(object sender_, SequenceStartedEventArgs evArgs_)
        {
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            string subTitle = this._translated.GetSubTitleText(evArgs_.Id);

            this._workspace.ProgressViewer.PerformStep(subTitle);
            this._analyzer.AddStep();
            this._analyzer.LastStartedSequenceId = evArgs_.Id;
        }

        private void OnSequenceFinished(object sender_, SequenceFinishedEventArgs evArgs_)
        {
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            // The result sub-title is shown only when the finished id is the one last started,
            // e.g. started 3 and finished 3; a finish for another id still counts an analyzer step
            // but shows no text.
            if (this._analyzer.LastStartedSequenceId == evArgs_.Id)
            {
                string subTitle = this._translated.GetSubTitleResult(evArgs_.Id);

                this._workspace.ProgressViewer.PerformStep(subTitle);
            }

            this._analyzer.AddStep();
            this._analyzer.LastFinishedSequenceId = evArgs_.Id;
            // Failure is sticky: for sequence exits Success, Failure, Success, the state stays
            // Failure, and OnInteractionFinished then keeps it too.
            if (this._analyzer.SequenceExitState != BaseInteractionExit.Failure)
            {
                this._analyzer.SequenceExitState = evArgs_.Exit;
            }
        }
        
        private void OnSequenceSingleStep(object sender_, DataReceivedEventArgs evArgs_)
        {
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            this._workspace.ProgressViewer.PerformStep();
            this._analyzer.AddStep();
            this._analyzer.AddDataId(evArgs_.DataId);
            this._analyzer.LastFinishedSequenceId = evArgs_.Id;
        }

        private void OnInteractionFailed(object sender_, ErrorReceivedEventArgs evArgs_)
        {
            if (ViewerStatus.Progress != this._workspace.ViewerStatus)
            {
                return;
            }

            // An error ends the command at once by forcing Failure and showing the result; because
            // the status becomes Result, the later CommandFinished is ignored.
            this._analyzer.SetErrorInformation(evArgs_.ErrorLevel, evArgs_.Argument);
            this._analyzer.SequenceExitState = BaseInteractionExit.Failure;
            this._analyzer.Evaluate();
            
            this._workspace.ViewerStatus = ViewerStatus.Result;
            this._workspace.StatusViewer.StatusImage.State = this._analyzer.GetResultStatus();
            this._workspace.StatusViewer.StatusMessage.Text = this._analyzer.GetResultMessage();
        }
    }
}
