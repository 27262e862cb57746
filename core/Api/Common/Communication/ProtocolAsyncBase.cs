using System;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Common.Communication {
	/// <summary>
	/// Base class for Protocols which supports communication as async events
	/// </summary>
	public abstract class ProtocolAsyncBase : IProtocolAsync, IProtocolBase {
		#region constants

		protected const int MBUS_PROTOCOL = 1;

		#endregion constants 

		#region fields

		/// <summary>
		/// Communication interface used by protocol layer
		/// Communication is delegated to this layer.
		/// </summary>
		private ICommunicationAsync _communication;
		/// <summary>
		/// Set by BreakAsync and cleared only by ClearCancellationState. It is separate from the
		/// communication layer's own flag.
		/// </summary>
		private volatile bool _cancellationPending;

		#endregion fields

		protected ProtocolAsyncBase() {
		}

		protected ProtocolAsyncBase(ICommunicationAsync communication_) {
			_communication = communication_;
			if (_communication != null) {
				_communication.OnDataReceived += communication_OnDataReceived;
			}
		}

		public abstract int Id { get; }

		#region abstract

		/// <summary>
		/// Receives data from communication layer
		/// </summary>
		/// <param name="commandOut_">TALDETEC protocol command</param>
		/// <param name="dataOut_">received data is represented by object</param>
		/// <returns>return value can differ depend on command</returns>
		public abstract object Receive(out Enum commandOut_, out Object dataOut_);

		/// <summary>
		/// Send data by using communication layer
		/// </summary>
		/// <param name="command_">TALDETEC protocol command</param>
		/// <param name="data_">Sendin data</param>
		public abstract void Send(Enum command_, Object data_);

		#endregion abstract

		/// <summary>
		/// Communication used by Protocol layer
		/// </summary>
		public virtual ICommunicationAsync Communication {
			get { return _communication; }
			// Moves the receive handler from the old communication to the new one. Assigning null
			// first detaches the old handler and stores null, then throws.
			set {
				if (_communication != null) {
					_communication.OnDataReceived -= communication_OnDataReceived;
				}

				_communication = value;

				if (_communication != null) {
					_communication.OnDataReceived += communication_OnDataReceived;
				} else {
					throw new ArgumentNullException("value", "Communication value is null");
				}
			}
		}

		/// <summary>
		/// Only detaches the handler. The communication object is not disposed here.
		/// </summary>
		public void Dispose() {
			if (_communication != null) {
				_communication.OnDataReceived -= communication_OnDataReceived;
			}
		}

		public void ClearCancellationState() {
			_cancellationPending = false;
		}

		/// <summary>
		/// event to receive data from protocol layer
		/// </summary>
		public event OnDataReadyHandler OnDataReceived;
		/// <summary>
		/// Returns flag, that data reding was finished and data is in read buffer
		/// </summary>
		public virtual bool DataReady {
			get {
				var ret = false;
				if (_communication != null) {
					ret = _communication.DataReady;
				}

				return ret;
			}
		}

		/// <summary>
		/// Passes the event on with the protocol as sender.
		/// </summary>
		private void communication_OnDataReceived(object sender_, DataReadyEventArgs evArgs_) {
			InvokeOnDataReceived(evArgs_);
		}

		protected void InvokeOnDataReceived(DataReadyEventArgs evArgs_) {
			OnDataReadyHandler handler = OnDataReceived;
			if (handler != null) {
				handler(this, evArgs_);
			}
		}

		/// <summary>
		/// Does nothing when no communication is set, so CancellationPending stays false.
		/// </summary>
		public void BreakAsync() {
			var comm = Communication;
			if (comm != null) {
				ComTrace.Write("CMN: Break received");
				_cancellationPending = true;
				comm.BreakAsync();
			}
		}

		public bool CanAsyncRead {
			get { return true; }
		}

		public bool CancellationPending {
			get {
				return _cancellationPending;
			}
		}

		public virtual void ReadAsyncStart() {
			if (!CanAsyncRead) {
				throw new NotSupportedException("Communication must support async read too");
			}

			// With no communication set, starting an async read is a no-op.
			if (_communication != null) {
				_communication.ReadAsyncStart();
			}
		}
	}
}
