/*
 * Wraps a ComPort as an asynchronous byte channel. The port's DataReceived handler copies each
 * arriving chunk into a locked list and signals an event. Read waits for the first chunk, then
 * waits for a quiet period (DATA_READING_DELAY ms by default) before joining the chunks into one
 * fixed-size buffer. Write unhooks the handler, drops bytes already pending, clears the chunk
 * list, re-hooks the handler and then writes, so the next Read sees only the answer to that write.
 * An optional IBufferTransformer reshapes both buffers and formats trace output, and BreakAsync
 * sets a flag that ends Read's wait loops.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Threading;

using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Common.Communication {
	public class ComportCommunicationBase : ICommunicationAsync {
		#region event declaration
		public event OnDataReadyHandler OnDataSend;
		public event OnDataReadyHandler OnDataReceived;
		#endregion event declaration

		#region private fields
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ComportCommunicationBase));

		private readonly HiResTimer _hiResTimer = new HiResTimer();

		/// <summary>
		/// Set by every DataReceived call; Read's second loop resets it after each chunk so that
		/// the quiet-period timer restarts.
		/// </summary>
		private readonly ManualResetEvent _dataChunkReadyEvent = new ManualResetEvent(false);
		/// <summary>
		/// Set on a serial error, a short read or a missing base stream; cleared at the start of
		/// Read and by ErrorHappened.
		/// </summary>
		private readonly ManualResetEvent _dataErrorEvent = new ManualResetEvent(false);

		/// <summary>
		/// Sized by maxBufferSize_ in the constructor. When no transformer is set, Read hands out
		/// this same array, so the next Read overwrites what a caller holds.
		/// </summary>
		private readonly byte[] _readBuffer;
		/// <summary>
		/// One entry per DataReceived call, guarded by _lockReadObj.
		/// </summary>
		private readonly System.Collections.Generic.List<byte[]> _receiveStack = new System.Collections.Generic.List<byte[]>();

		private int _readIndex;

		protected const int MaxReadMbusBufferSize = 272;

		// just a step time of the number of the connection holding
		private const int STEP_WAIT_ANSWER = 20;
		/// <summary>
		/// Milliseconds of silence after the last chunk before the default IsReadBlockFinished
		/// treats the answer as complete.
		/// </summary>
		private const int DATA_READING_DELAY = 75;

		// will know second call of the Read method
		private readonly TimeTracer _timeTracer = new TimeTracer();

		/// <summary>
		/// current buffer size of the received data
		/// </summary>
		private int _currentBufLen;
		/// <summary>
		/// Guards _currentBufLen for IsReceivedAtLeast; _lockReadObj guards the chunk list and the
		/// handler re-subscription in Write.
		/// </summary>
		private readonly object _lockObj = new object();
		private readonly object _lockReadObj = new object();

		private readonly ComPort _comportSetup;

		/// <summary>
		/// Volatile because BreakAsync sets it from another thread; Read clears it on exit, so a
		/// break set before Read starts also ends that Read at once.
		/// </summary>
		private volatile bool _cancellationPending;
		/// <summary>
		/// Set when a write throws; the next Write then skips writing, because the stream stays
		/// null, and clears the flag.
		/// </summary>
		private volatile bool _writeErrorHappens;
		private bool _dataReady;
		private bool _inDisposed;
		private Guid _connectionId = Guid.NewGuid();

		private bool _inWritting;
		private volatile int _errorCount;
		#endregion private fields

		#region private methods

		/// <summary>
		/// With a null comportSetup_ no field is set and no handler is attached; Open then throws
		/// TaldetecCommunicationNotSetException.
		/// </summary>
		protected ComportCommunicationBase(ComPort comportSetup_,
			IBufferTransformer bufferTrasformer_, int maxBufferSize_) {
			if (comportSetup_ != null) {
				BufferTransformer = bufferTrasformer_;

				_readBuffer = new byte[maxBufferSize_];

				_comportSetup = comportSetup_;
				_comportSetup.DataReceived += SerialPortDataReceived;
				_comportSetup.ErrorReceived += ComportSetupErrorReceived;
			}
		}

		~ComportCommunicationBase() {
			if (_comportSetup != null) {
				_comportSetup.DataReceived -= SerialPortDataReceived;
				_comportSetup.ErrorReceived -= ComportSetupErrorReceived;
			}

			Dispose(false);
		}

		/// <summary>
		/// Disposes the resources, other than memory, used by the System.IO.Ports.
		/// SerialPort object.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the serial port resources.
		/// </summary>
		/// <param name="blnDisposing_"></param>
		private void Dispose(bool blnDisposing_) {
			// _inDisposed makes sure the handlers are detached only once, whether Dispose or the
			// finalizer runs first.
			if (!_inDisposed) {
				if (blnDisposing_) {
				}

				if (_comportSetup != null) {
					_comportSetup.DataReceived -= SerialPortDataReceived;
					_comportSetup.ErrorReceived -= ComportSetupErrorReceived;
				}

				_inDisposed = true;
			}
		}

		public virtual bool Init() {
			return true;
		}

		/// <summary>
		/// Polls IsBusy, which is true only while Write runs, at most 100 times with 10 ms sleeps;
		/// after about 1 s it returns without error even if still busy.
		/// </summary>
		private void WaitFreeConnection() {
			// wait up to ~1 sec
			int delMax = 100;

			for (int cnt = 0; cnt < delMax; cnt++) {
				if (IsBusy)
					Thread.Sleep(10);
				else {
					break;
				}
			}
		}

		public virtual void Open() {
			WaitFreeConnection();

			if (_comportSetup != null) {
				_comportSetup.Open();
			} else {
				_log.Debug("Schnittstelle kann nicht geöffnet werden; keine Schnittstelle verfügbar!");
				throw new Exception.TaldetecCommunicationNotSetException("Unable to open port - unavailable!");
			}
		}

		public void Close() {
			WaitFreeConnection();

			if (_comportSetup != null) {
				_comportSetup.Close();
			}
		}

		/// <summary>
		/// check an error happened after the last read
		/// </summary>
		/// <param name="bufferLength_">amount of received bytes</param>
		/// <returns></returns>
		private bool ErrorHappened(int bufferLength_) {
			bool ret = false;
			// True when the error handler counted an error, the error event is set, or nothing was
			// read; for example, a timed-out Read with length 0 gives true. It also resets the
			// error event.
			if (_errorCount > 0 || _dataErrorEvent.WaitOne(0, false) || bufferLength_ == 0) {
				Thread.Sleep(0);
				_dataErrorEvent.Reset();
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// Drops queued chunks and the length of the last assembled answer; Write calls this just
		/// before re-hooking the handler.
		/// </summary>
		private void InitReadData() {
			lock (_lockReadObj) {
				_receiveStack.Clear();
			}
			_currentBufLen = 0;
		}

		public void InitRead() {
			InitReadData();
		}

		/// <summary>
		/// The default ends a block once more than DATA_READING_DELAY ms have passed since
		/// tickStart_; for example, start 1000 and now 1076 gives 76 &gt; 75, so true.
		/// </summary>
		protected virtual bool IsReadBlockFinished(int tickStart_) {
			bool isReadEnd = false;

			int tickCount = Environment.TickCount;
			if (tickCount - tickStart_ > DATA_READING_DELAY) {
				isReadEnd = true;
			}
			return isReadEnd;
		}

		/// <summary>
		/// Compares the first _currentBufLen bytes of _readBuffer with cmpBuffer_; the lengths must
		/// match exactly and every byte must be equal.
		/// </summary>
		public bool IsBufferEqual(byte[] cmpBuffer_) {
			bool ret = false;
			int countEqual = 0;
			if (_currentBufLen == cmpBuffer_.Length) {
				for (int i = 0; i < _currentBufLen; i++) {
					if (_readBuffer[i] == cmpBuffer_[i])
						countEqual++;
				}

				if (countEqual == _currentBufLen)
					ret = true;
			}
			return ret;
		}

		public virtual int Read(out byte[] buffer_) {
			_currentBufLen = 0;

			bool isTimeout = false;

			_errorCount = 0;
			_dataErrorEvent.Reset();
			// counter for output of communication timing in [ms] in the Resume-File
			int tickStart1 = Environment.TickCount;
			ComPortSettingsBase settings = _comportSetup.Settings;
			
			// the first part of read is infinity reading - holding the connection
			// if the connection was started but no answer from counterpart, than this connection will be
			// holded until proper reset of the connection
			int timeout = settings.ReadTimeout;
			// Phase one waits in 20 ms steps for a chunk event or a queued chunk. If
			// settings.ReadTimeout ms pass with nothing, isTimeout skips assembly and the length
			// stays 0.
			while (!_cancellationPending) {
				int count;
				lock (_lockReadObj) {
					count = _receiveStack.Count;
				}
				if (_dataChunkReadyEvent.WaitOne(STEP_WAIT_ANSWER, false) || count > 0) {
					// this thread is one time only used
					Thread.Sleep(0);
					break;
				}
				// first reading is done in "step wait answer" fragments - firstly all timeout fragments are done total
				// wenn this step is done and no answer was received, then reading is aborted
				int tickCount = Environment.TickCount;
				if (tickCount - tickStart1 > timeout) {
					isTimeout = true; // special case, refer to Assure_New
					break;
				}
			}

			// de reset of the first reading is happening in this block 
			// - uses newly unfragment timeout - this read is also used for continuing reading
			// wait for all data answer even _dataChunkReadyEvent
			// wenn _dataChunkReadyEvent is set, will be continue with long time fragmentated pause to recognize ending of answer
			if (!isTimeout) {
				try {
					// Phase two: each new chunk resets tickStart1 and the event, so the answer
					// ends after DATA_READING_DELAY ms of silence; chunks at 0, 30 and 60 ms end
					// the read no earlier than about 135 ms.
					while (!_cancellationPending) {
						Thread.Sleep(0);
						if (_dataChunkReadyEvent.WaitOne(STEP_WAIT_ANSWER, false)) {
							_hiResTimer.StoreStartTime();
							tickStart1 = Environment.TickCount;
							Thread.Sleep(0);
							_dataChunkReadyEvent.Reset();
						}

						Thread.Sleep(0);
						if (IsReadBlockFinished(tickStart1)) {
							lock (_lockReadObj) {
								_readIndex = 0;

								int iCount = _receiveStack.Count;
								for (int iReceive = 0; iReceive < iCount; iReceive++) {
									byte[] bufReceived = _receiveStack[iReceive];
									int lenReceived = bufReceived.Length;
									// A chunk that would overflow _readBuffer is dropped together
									// with all later chunks; for example, a 100-byte buffer
									// already holding 90 bytes stops at a following 20-byte chunk.
									if (_readIndex + lenReceived > _readBuffer.Length) {
										break;
									}

									for (int iIndex = 0; iIndex < lenReceived; iIndex++) {
										_readBuffer[_readIndex + iIndex] = bufReceived[iIndex];
									}
									_readIndex += lenReceived;
								}

								// The length is published under _lockObj so that IsReceivedAtLeast
								// reads a consistent value.
								lock (_lockObj) {
									_currentBufLen = _readIndex;
								}
								_receiveStack.Clear();
							}
							break;
						}
					}

					// Set only when phase two ran, not after a timeout; nothing in this class
					// clears it again.
					_dataReady = true;
				} catch {
					// do nothing
				}
			}

			// Clearing here limits a BreakAsync to the Read it arrived during, or to the next
			// Read.
			_cancellationPending = false;

			if (ComTrace.IsEnabled) {
				var bldTrace = new System.Text.StringBuilder();
				bldTrace.AppendFormat("RD({0:D2}): ", _currentBufLen);
				if (BufferTransformer != null) {
					bldTrace.Append(BufferTransformer.TraceRead(_readBuffer, _currentBufLen));
				} else {
					bldTrace.Append(Utils.ByteArray2HexStr(_readBuffer, _currentBufLen));
				}
				ComTrace.Write(bldTrace.ToString());
			}

			if (ErrorHappened(_currentBufLen)) {
			}

			// Listeners get the raw buffer and length before any transformation.
			var evArg = new Data.BytesDataReadyEventArgs(Threading.EAction.READ_COMMUNICATION, _currentBufLen, _readBuffer);
			InvokeOnDataReceived(evArg);

			// The transformer may change the length through ref and return a different array; the
			// method returns the final length.
			if (BufferTransformer != null) {
				BufferTransformer.ReadTransformation(_readBuffer, ref _currentBufLen, out buffer_);
			} else {
				buffer_ = _readBuffer;
			}

			return _currentBufLen;
		}

		public virtual void Write(byte[] buffer_, int length_) {
			if (_comportSetup != null) {
				// Detaching under _lockReadObj keeps new chunks out while pending bytes are
				// drained and the list is cleared.
				lock (_lockReadObj) {
					_comportSetup.DataReceived -= SerialPortDataReceived;
				}
			}

			System.IO.Stream stream = null;
			_inWritting = true;
			try {
				if (!_writeErrorHappens) {
					if (ComTrace.IsEnabled) {
						var bldTrace = new System.Text.StringBuilder();
						bldTrace.AppendFormat("WR({0:D2}): ", length_);
						if (BufferTransformer != null) {
							bldTrace.Append(BufferTransformer.TraceWrite(buffer_, length_));
						} else {
							bldTrace.Append(Utils.ByteArray2HexStr(buffer_, length_));
						}
						// A long trace whose first 25 characters contain a run of four 55 bytes is
						// cut to 200 characters.
						if ((bldTrace.Length > 512) &&
							(bldTrace.ToString(0, 25).Contains("55 55 55 55") || bldTrace.ToString(0, 25).Contains("55555555"))) {
							ComTrace.Write(bldTrace.ToString(0, 200) + "...");
						} else {
							ComTrace.Write(bldTrace.ToString());
						}
					}

					if ((_comportSetup != null) && (_comportSetup.BaseStream != null)) {
						stream = _comportSetup.BaseStream;
					}
				} else {
					_writeErrorHappens = false;
				}

				if (stream != null) {
					// Bytes already waiting before this write are read and discarded, logged as
					// "Lost", so that they are not taken as part of the answer.
					if (_comportSetup.BytesToRead > 0) {
						ComTrace.WriteFormat("Lost #{0} ", _comportSetup.BytesToRead);
						var bufferLost = new byte[_comportSetup.BytesToRead];
						stream.Read(bufferLost, 0, bufferLost.Length);
					}

					if (BufferTransformer != null) {
						BufferTransformer.WriteTransformation(ref buffer_, ref length_);
					}

					var evArg = new Data.BytesDataReadyEventArgs(Threading.EAction.WRITE_COMMUNICATION, length_, buffer_);
					InvokeOnDataSend(evArg);
					InitReadData();

					if (_comportSetup != null) {
						// Re-hooked just before the write, so the answer's first chunk is
						// captured.
						_comportSetup.DataReceived += SerialPortDataReceived;
					}

					stream.Write(buffer_, 0, length_);
					stream.Flush();
					stream = null;

					ComTrace.WriteFormat("WR({0:D2}): data has been written", length_);
				}
			} catch {
				// The flag makes the next Write skip its write; the exception still reaches the
				// caller.
				_writeErrorHappens = true;
				// do next attempt (but not immediately - there is next call Read that waits about one second)
				throw;
			} finally {
				// Clearing this ends WaitFreeConnection's wait in Open and Close.
				_inWritting = false;
			}
		}

		public int ReadByte() {
			throw new NotSupportedException("Reading a single byte from the COM port stream is not supported");
		}

		public void WriteByte(byte value_) {
			_comportSetup.BaseStream.WriteByte(value_);
		}

		public void BreakAsync() {
			_cancellationPending = true;
		}

		/// <summary>
		/// begins async read
		/// </summary>
		public void ReadAsyncStart() {
			// Only sleeps 10 ms; reception itself is driven by the DataReceived handler.
			System.Threading.Thread.Sleep(10);
		}
		#endregion

		#region eventhandler
		/// <summary>
		/// Raised by the serial port; the count and the event make ErrorHappened report an error
		/// for the current Read.
		/// </summary>
		private void ComportSetupErrorReceived(object sender_, SerialErrorReceivedEventArgs evArgs_) {
			_errorCount++;
			_dataErrorEvent.Set();
		}

		/// <summary>
		/// creates a list of the received buffers - one for each event call
		/// </summary>
		/// <param name="sender_"></param>
		/// <param name="evArgs_"></param>
		[SuppressMessage( "Microsoft.Globalization" , "CA1303:DoNotPassLiteralsAsLocalizedParameters" , MessageId = "Taldetec.Api.Tools.ComTrace.WriteFormat(System.String,System.Int32)")]
		private void SerialPortDataReceived(object sender_, SerialDataReceivedEventArgs evArgs_) {
			// Reads all bytes pending at this moment as one chunk; a short read sets the error
			// event and drops the chunk. The chunk event is set even when nothing was added, which
			// also restarts Read's quiet-period timer.
			if (_comportSetup.IsOpened) {
				lock (_lockReadObj) {
					int count = _comportSetup.BytesToRead;

					if (_comportSetup.BaseStream != null) {
						if (count > 0) {
							var buffer = new byte[count];
							int bytesRead = _comportSetup.BaseStream.Read(buffer, 0, count);
							if (bytesRead != count) {
								_dataErrorEvent.Set();
							} else {
								_receiveStack.Add(buffer);
							}
						}
					} else {
						_dataErrorEvent.Set();
					}

					_timeTracer.Restart();
					_dataChunkReadyEvent.Set();
				}
			}
		}

		private void InvokeOnDataSend(Data.DataReadyEventArgs evArgs_) {
			OnDataReadyHandler handler = OnDataSend;
			if (handler != null) {
				handler(this, evArgs_);
			}
		}

		private void InvokeOnDataReceived(Data.DataReadyEventArgs arg_) {
			OnDataReadyHandler handler = OnDataReceived;
			if (handler != null) {
				handler(this, arg_);
			}
		}
		#endregion

		#region properties
		protected ComPortSettingsBase Settings { 
			get { return _comportSetup.Settings; } 
			set { _comportSetup.Settings = value; } 
		}
		protected int Mode { 
			get { return _comportSetup.Mode; } 
			set { _comportSetup.Mode = value; } 
		}

		public bool IsAnyAnswer {
			get {
				// Blocks up to 20 ms and does not reset the event, so a later Read still sees the
				// chunk.
				bool ret = _dataChunkReadyEvent.WaitOne(STEP_WAIT_ANSWER, false);
				return ret;
			}
		}

		public bool DataReady { get { return _dataReady; } }
		#endregion

		#region interface ICommunication

		public bool CanSeek { get { return false; } }
		public bool CanReadAsync { get { return true; } }

		public bool IsBusy {
			get { return _inWritting; }
		}

		public Guid GetConnectionId() {
			return _connectionId;
		}

		public long Position {
			set { throw new NotSupportedException("Change position in the COM port stream is not allowed"); }
			get { return 0; }
		}

		protected IBufferTransformer BufferTransformer { get; set; }

		/// <summary>
		/// Reflects only the length Read assembled at its end, not chunks still queued.
		/// </summary>
		public bool IsReceivedAtLeast(int bytesCount_) {
			bool ret;
			lock (_lockObj) {
				ret = (_currentBufLen >= bytesCount_);
			}
			return ret;
		}
		#endregion interface ICommunication
	}
}
