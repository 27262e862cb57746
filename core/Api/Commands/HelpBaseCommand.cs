/*
 * Base for commands that carry a help file name; commands start enabled unless a state is given.
 */
using Taldetec.Api.Common.Commands;

namespace Taldetec.Api.Commands
{
    public abstract class HelpBaseCommand : Command
    {
        public string HelpFileName { get; set; }

        protected HelpBaseCommand(ECommandId cmdId_, EState state_ = EState.ENABLED) : base(cmdId_, state_){}
    }
}
