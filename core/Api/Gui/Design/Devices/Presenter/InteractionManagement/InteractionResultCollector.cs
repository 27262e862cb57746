/*
 * Records how one command's interaction with a device ran and hands itself to the analysis. While
 * the interaction runs, the caller counts steps and received data packages, and it sets the exit
 * state, last started and finished sequences, severity and error argument through the public
 * setters. Analyze then passes the collector to RequestAnalyze, which picks a result by command
 * type. DataPackagesExpected is computed on every read from the command's expected-packages rule
 * and the three counters. ToString gives a one-line dump of the whole state.
 */
using System;
using static Taldetec.Api.Core.ErrorEventArgs;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Threading;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class InteractionResultCollector : IInteractionResultCollector
    {
        /// <summary>
        /// Per-kind package counters that start at zero and are raised only by AddData.
        /// </summary>
        private int _receivedIdentDataPackages;
        private int _receivedDeviceDataPackages;
        private int _receivedConfigDataPackages;

        #region Properties
        public CommandBase Command { get; private set; }

        /// <summary>
        /// Counted by AddStep and read only by ToString.
        /// </summary>
        private int Steps { get; set; }

        public InteractionExit SequenceExitState { get; set; }

        public EAction LastStartedSequence { get; set; }

        public EAction LastFinishedSequence { get; set; }

        /// <summary>
        /// Recomputed on each read, so it reflects the packages received up to that moment. The
        /// analyzers use it to choose between the success text and the not-all-packages text.
        /// </summary>
        public bool DataPackagesExpected
        {
            get
            {
                bool difinitionDataPackageReceived = Command.ExpectedPackages.IsExpected(_receivedIdentDataPackages, _receivedDeviceDataPackages,
                    _receivedConfigDataPackages);
                return difinitionDataPackageReceived;
            }
        }

        public ESeverity ErrorLevel { get; set; }

        public string ErrorArgument { get; set; }
        #endregion

        #region Constructor
        public InteractionResultCollector(CommandBase command_)
        {
            // Null is rejected because Command is dereferenced by DataPackagesExpected, Analyze
            // and ToString.
            if (command_ == null) { throw new ArgumentNullException("command_"); }

            InitializeProperties(command_);
        }

        private void InitializeProperties(CommandBase command_)
        {
            Command = command_;
        }
        #endregion

        #region IAnalyze Members


        public void AddStep()
        {
            Steps = Steps + 1;
        }

        public void AddData(int dataId_)
        {
            // Ids 4, 5 and 10 each raise one counter, and any other id is ignored without error.
            switch (dataId_)
            {
                case 4:
                    _receivedIdentDataPackages++;
                    break;
                case 5:
                    _receivedDeviceDataPackages++;
                    break;
                case 10:
                    _receivedConfigDataPackages++;
                    break;
            }
        }

        /// <summary>
        /// Call this after the exit state and error details are set, since the analyzer reads them
        /// when it builds its result.
        /// </summary>
        public IAnalyzeResult Analyze()
        {
            var analyzer = new RequestAnalyze(this);
            IAnalyzeResult analyzeResult = analyzer.GetResult(Command.CommandType);

            return analyzeResult;
        }
        #endregion

        public override string ToString()
        {
            string content = string.Format(@"### cmd:{0}, errarg:{1}, errlvl:{2}, start:{3}, fin:{4}, sts:{5}, steps:{6}, id:{7}, dev:{8}, cfg:{9}",
                Command.GetType().Name,
                ErrorArgument,
                ErrorLevel,
                LastStartedSequence,
                LastFinishedSequence,
                SequenceExitState,
                Steps,
                _receivedIdentDataPackages,
                _receivedDeviceDataPackages,
                _receivedConfigDataPackages);

            return content;
        }
    }
}
