/*
 * Event data for a received data item. It adds an integer data id to the action id and command
 * held by the base class.
 */
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Threading;
using System;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs {

    public sealed class DataReceivedEventArgs : BaseInteractionEventArgs {

        public Int32 DataId { get; private set; }

        public DataReceivedEventArgs( EAction actionId_, CommandBase cmd_, Int32 dataId_ )
            : base( actionId_, cmd_ ) {
            this.InitInstance( dataId_ );
        }

        /// <summary>
        /// Sets the only field this subclass adds. The base constructor has already set Id and
        /// Command.
        /// </summary>
        private void InitInstance( Int32 dataId_ ) {
            this.DataId = dataId_;
        }
    }

}
