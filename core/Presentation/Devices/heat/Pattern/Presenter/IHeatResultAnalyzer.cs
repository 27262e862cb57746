/*
 * Declares an analyzer that gathers steps, data ids, the last started and finished sequence ids,
 * an exit state and error details; it also exposes Evaluate and getters for a status image state
 * and a result message.
 */
using System;
using Taldetec.Api.Core;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.Pattern.Model;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal interface IHeatResultAnalyzer
    {
        void AddStep();

        void AddDataId(int dataId_);

        BaseInteractionExit SequenceExitState { get; set; }

        EAction LastStartedSequenceId { get; set; }

        EAction LastFinishedSequenceId { get; set; }

        void SetErrorInformation(ErrorEventArgs.ESeverity level_, String argument_);

        void Evaluate();

        StatusImageStates GetResultStatus();

        String GetResultMessage();
    }
}
