/*
 * Groups the events of a device interaction: the start and finish of single commands and of
 * sequences, received data and received errors, each with its own event-args type.
 */
using System;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    public interface IDeviceInteractionEvents
    {
        event EventHandler<CommandStartedEventArgs> CommandStarted;
	    event EventHandler<CommandFinishedEventArgs> CommandFinished;
	    event EventHandler<SequenceStartedEventArgs> SequenceStarted;
        event EventHandler<SequenceFinishedEventArgs> SequenceFinished;
	    event EventHandler<DataReceivedEventArgs> DataReceived;
        event EventHandler<ErrorReceivedEventArgs> ErrorReceived;
    }
}
