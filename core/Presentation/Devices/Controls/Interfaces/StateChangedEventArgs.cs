/*
 * Carries the status image state in effect after a change. The state is fixed at construction and
 * readable only inside the assembly.
 */
using System;

namespace Taldetec.Presentation.Devices.Controls.Interfaces
{
	public class StateChangedEventArgs : EventArgs
	{
		private readonly StatusImageStates state;

		internal StatusImageStates State { get { return this.state; } }

		internal StateChangedEventArgs(StatusImageStates currentState)
		{
			this.state = currentState;
		}
	}
}
