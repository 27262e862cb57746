/*
 * Base for commands that hold a Windows Forms window; commands start enabled unless a state is
 * given.
 */
using System.Windows.Forms;
using Taldetec.Api.Common.Commands;

namespace Taldetec.Api.Commands
{
    public abstract class CommandWithWindow : Command
    {
        public Form Window { get; set; }

        protected CommandWithWindow(ECommandId cmdId_, EState state_ = EState.ENABLED) : base(cmdId_, state_){}
    }
}
