/*
 * Event data describing one action result for display: action name, id and text, exit code, error
 * id and data id. Both constructors store the codes as text, and ToString joins all six fields
 * with commas in a fixed order.
 */
namespace Taldetec.Api.Common.Events
{
    using Threading;
    using System;

    public class DataVisualizerEventArgs : EventArgs
    {
        private string _exitId;
        public string ActionName { get; private set; }
        public string ActionId { get; private set; }

        public string ExitId
        {
            get { return _exitId; }
            // An assigned null becomes empty. When the exit code is EXIT_NOTHING_TODO, however,
            // the setter is never called, so ExitId stays null and prints as empty.
            private set { _exitId = value ?? string.Empty; }
        }

        public int DataId { get; private set; }

        public string ErrorId { get; private set; }

        public string ActionText { get; set; }
        
        public DataVisualizerEventArgs(string actionName_, ActionEventArgs action_, DefaultExitCondition.EExitCode exitId_, int dataId_, string errorId_)
        {
            ActionName = actionName_;
            ErrorId = errorId_;
            DataId = dataId_;
            if(exitId_ != DefaultExitCondition.EExitCode.EXIT_NOTHING_TODO)
                ExitId = exitId_.ToString();
            ActionId = action_.ActionId.ToString();
            ActionText = action_.ToString();
        }
        public DataVisualizerEventArgs(string actionName_, string actionId_, DefaultExitCondition.EExitCode exitId_, int dataId_, string errorId_)
        {
            ActionName = actionName_;
            ErrorId = errorId_;
            DataId = dataId_;
            if (exitId_ != DefaultExitCondition.EExitCode.EXIT_NOTHING_TODO)
                ExitId = exitId_.ToString();
            // Pads the id to at least three characters, so "7" becomes "007" while "1234" is kept
            // as is; ActionText keeps the unpadded id.
            ActionId = actionId_.PadLeft(3, '0');
            if (!string.IsNullOrEmpty(actionId_))
            {
                ActionText = actionId_;
            }
        }

        public override string ToString()
        {
            string res = string.Format("{0},{1},{2},{3},{4},{5}", ActionName, ActionText, ActionId, ExitId, ErrorId, DataId);
            return res;
        }
    }
}
