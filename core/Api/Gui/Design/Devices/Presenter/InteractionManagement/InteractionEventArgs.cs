/*
 * Event data that carries the command type of a device interaction, fixed at construction.
 */
using System;
using Taldetec.Api.Common.Commands;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    public class InteractionEventArgs : EventArgs
    {
        public ECommandType CommandType { get; private set; }
        public InteractionEventArgs(ECommandType cmdType_)
        {
            CommandType = cmdType_;
        }
    }
}
