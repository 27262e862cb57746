/*
 * Turns action ids and exit codes into readable text for messages and logs.
 */
using System;

namespace Taldetec.Api.Threading
{
    public class ActionDefinitions
    {
        public static string ActionToString(EAction actionId_)
        {
            // Enum.GetName gives the member name, or null for a value not defined in EAction.
            var actionToStringVal = Enum.GetName(typeof(EAction), actionId_);
            return actionToStringVal;
        }

        public static string ExitCodeToString(DefaultExitCondition.EExitCode exitCode_)
        {
            var exitCodeToStingVal = "";
            // Each known exit code maps to a phrase; any other code, such as a user-defined one,
            // is shown with its enum text, which is the number unless the value is a named member.
            switch(exitCode_)
            {
                case DefaultExitCondition.EExitCode.EXIT_OK:
                    exitCodeToStingVal = "successfully";
                    break;
                case DefaultExitCondition.EExitCode.EXIT_OK_FORWARDED:
                    exitCodeToStingVal = "with forward to other mask";
                    break;
                case DefaultExitCondition.EExitCode.EXIT_ON_BREAK:
                    exitCodeToStingVal = "as aborted";
                    break;
                case DefaultExitCondition.EExitCode.EXIT_NOT_OK:
                    exitCodeToStingVal = "not successfully";
                    break;
                case DefaultExitCondition.EExitCode.EXIT_NOTHING_TODO:
                    exitCodeToStingVal = "as nothing to do";
                    break;
                default:
                    exitCodeToStingVal = string.Format("with user exit code id [{0}]", exitCode_);
                    break;
            }
            return exitCodeToStingVal;
        }
    }
}
