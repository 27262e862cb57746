/*
 * Declares the internal contracts that gather the outcome of an interaction sequence and turn it
 * into a status text and level. A collector takes steps and data ids and exposes its command. It
 * also records the exit state, the last started and finished EAction, and the error severity and
 * argument. Analyze then yields an IAnalyzeResult. ICollectorResult holds the recorded state on
 * its own, and IAnalyzeBase reports through RunAnalyze whether an analysis ran.
 */
using Taldetec.Api.Core;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Threading;


namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces
{
    internal interface IInteractionResultCollector : ICollectorResult
    {
        void AddStep();
        void AddData(int dataId_);


        IAnalyzeResult Analyze();
    }

    internal interface ICollectorResult
    {
        CommandBase Command { get; }
        InteractionExit SequenceExitState { get; set; }
        EAction LastFinishedSequence { get; set; }
        EAction LastStartedSequence { get; set; }
        bool DataPackagesExpected { get; }

        ErrorEventArgs.ESeverity ErrorLevel { get; set; }
        string ErrorArgument { get; set; }
    }

    internal interface IAnalyzeResult
    {
        string StatusText { get; }
        Enums.StatusLevel StatusLevel { get; }

    }

    internal interface IAnalyzeBase
    {
        bool RunAnalyze();
    }

}
