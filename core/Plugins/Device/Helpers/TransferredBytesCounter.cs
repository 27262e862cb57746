/*
 * Measures how many bytes pass over MBus between two points in time. StartMeasureTransferedBytes
 * takes a snapshot of the static read and write totals kept by MbusStreamReader and
 * MbusStreamWriter. OutputMeasureTransferedBytes later logs the difference under a label the
 * caller gives, so Start must come first. Because those totals are static and shared, the result
 * counts all traffic those streams see in the interval, not only the caller's own.
 */
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.Helpers {
	// -------------------------------------------------------------------------

	/// <summary>
	/// Base class for measuring the number of bytes transferred during an operation.
	/// </summary>
	public abstract class TransferredBytesCounter {

		public abstract void StartMeasureTransferedBytes();
		public abstract void OutputMeasureTransferedBytes(string idText_);

		/// <summary>
		/// Number of bytes read when the measurement was started.
		/// </summary>
		public uint BytesReadStart { get; set; }

		/// <summary>
		/// Number of bytes written when the measurement was started.
		/// </summary>
		public uint BytesWrittenStart { get; set; }

		/// <summary>
		/// The baselines start at zero, so an Output call without a prior Start reports the full
		/// totals.
		/// </summary>
		protected TransferredBytesCounter() {
			ResetCounters();
		}

		public void ResetCounters() {
			BytesReadStart = 0;
			BytesWrittenStart = 0;
		}

	}
	// -------------------------------------------------------------------------

	public class TransferredBytesCounterMbus : TransferredBytesCounter {

		// ---------------------------------------------------------------------

		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(TransferredBytesCounterMbus));

		public TransferredBytesCounterMbus() : base() {
		}

		public override void StartMeasureTransferedBytes() {

			BytesReadStart = MbusStreamReader.BytesRead;
			BytesWrittenStart = MbusStreamWriter.BytesWritten;
		}

		public override void OutputMeasureTransferedBytes(string idText_) {
			// Returns before reading the counters when info logging is off, so nothing is
			// computed.
			if (!_log.IsInfoEnabled) {
				return;
			}

			uint bytesRead = MbusStreamReader.BytesRead - BytesReadStart;
			uint bytesWritten = MbusStreamWriter.BytesWritten - BytesWrittenStart;
			// Example: 2048 bytes written prints 2048 Bytes and 2.00 kB, since the count is
			// divided by 1024.0 and shown with two decimals.
			_log.InfoFormat("****** {0}: {1} Bytes ({2,2:f} kB) written over MBus.", idText_, bytesWritten, bytesWritten / 1024.0);
			_log.InfoFormat("****** {0}: {1} Bytes ({2,2:f} kB) read over MBus.", idText_, bytesRead, bytesRead / 1024.0);
		}

	}
	// -------------------------------------------------------------------------
}
