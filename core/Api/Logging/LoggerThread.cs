using System;
using System.Collections.Generic;
using System.Threading;

namespace Taldetec.Api.Logging
{
  // Logger Thread to enhance performance - combine all logging actions into a 
  // thread and offload the delay/waiting time.
  internal class LoggerThread : IDisposable
  {
    // Private Members
    private Queue<Action> _logQueue = new Queue<Action>();

    private ManualResetEvent _evHasNewItems = new ManualResetEvent(false);
    private ManualResetEvent _evTerminate = new ManualResetEvent(false);
    private ManualResetEvent _evWaiting = new ManualResetEvent(false);

    private Thread _thrLogging = null;
    private bool _disposed = false;
    private bool _isStopping = false;

    // Public Properties
    public bool IsStopping
    {
      // Also true during or after disposal, even if StopThread was never called.
      get { return _isStopping || Disposing || IsDisposed; }
      private set { _isStopping = value; }
    }
    public bool Disposing { get; private set; }
    public bool IsDisposed
    {
      get { return _disposed; }
    }

    // Public Methods
    public LoggerThread()
    {
      // Initialize
      IsStopping = false;

      // Create logging thread
      _thrLogging = new Thread(ProcessQueue);
      // A background thread does not keep the process alive if the worker is never stopped.
      _thrLogging.IsBackground = true;
      _thrLogging.Start();
    }
    ~LoggerThread()
    {
      // We have been called by the GC - no point in cleaning up other objects when all we
      // are going to do is to call Dispose(false). Set the flag.
      Disposing = true;

      // Call Dispose with false - destructor was called
      Dispose(false);
    }

    public void Dispose()
    {
      Disposing = true;

      // Do not change, this implementation is based on Microsofts recommended implementation.
      Dispose(true);

      // This object will be cleaned up by the garbage collector, so we should suppress finalization.
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing_)
    {
      // Dispose() sets Disposing before calling here, so this branch runs once per instance;
      // _disposed guards against a second call.
      if (!_disposed && Disposing)
      {
        Disposing = true;

        // First stop Thread after flushing the remaining log entries
        if (_evTerminate != null)
        {
          IsStopping = true;
          _evTerminate.Set();           // Signal thread to terminate
        }

        // Allow thread to flush remaining logs
        Thread.Sleep(0);

        // Release thread
        bool bThreadEnded = true;
        if (_thrLogging != null && _thrLogging.IsAlive)
        {
          try
          {
            // Waits at most 2000 ms; a thread still running after that keeps going and its
            // events below are left undisposed.
            bThreadEnded = _thrLogging.Join(2000);
          }
          catch { }
        }
        _thrLogging = null;

        // Mark as disposed
        _disposed = true;

        if (!bThreadEnded)
          return;

        // Release events
        if (_evTerminate != null)
        {
          try { _evTerminate.Dispose(); }
          catch { }
          _evTerminate = null;
        }
        if (_evHasNewItems != null)
        {
          try { _evHasNewItems.Dispose(); }
          catch { }
          _evHasNewItems = null;
        }
        if (_evWaiting != null)
        {
          try { _evWaiting.Dispose(); }
          catch { }
          _evWaiting = null;
        }
      }
    }

    private void ProcessQueue()
    {
      while (true)
      {
        // Signalled before a wait only when nothing is queued, so Flush() returns once the queue
        // is drained; PutInQueue resets it when new work arrives.
        lock (_logQueue)
        {
          if (_logQueue.Count == 0)
            _evWaiting.Set();
        }

        WaitHandle[] waitHandles = {
          _evHasNewItems,
          _evTerminate
        };

        bool bExitThread = false;
        try
        {
          // WaitAny returns the index of the signalled handle, so 1 means _evTerminate; if both
          // are set, the lower index wins and pending items are handled before the exit pass.
          bExitThread = (WaitHandle.WaitAny(waitHandles) == 1);

          // If disposing and _disposed is already true, logger was destroyed before
          // thread terminated.
          if (Disposing && _disposed)
            return;

          // Force exit if terminating
          if (!bExitThread && Disposing)
            bExitThread = true;

          if (!bExitThread)
          {
            // Both events are reset only on a normal pass, so after termination _evWaiting stays
            // set and Flush() never blocks.
            _evHasNewItems.Reset();
            _evWaiting.Reset();
          }

          // Copy queue items
          Queue<Action> processingQueue = null;
          lock (_logQueue)
          {
            if (_logQueue.Count > 0)
            {
              if (!bExitThread)
              {
                // The queue is copied and cleared under the lock so callers can keep enqueuing
                // while the copied entries are written outside it.
                processingQueue = new Queue<Action>(_logQueue);
                _logQueue.Clear();
              }
              else
              {
                // On exit the remaining entries run while the lock is held, so nothing enqueued
                // during shutdown is lost; PutInQueue blocks until they finish.
                foreach (Action item in _logQueue)
                  RunItem(item);

                _logQueue.Clear();
              }
            }
          }

          // Process custom thread queue (custom actions such as Close())
          if (processingQueue != null && processingQueue.Count > 0)
          {
            foreach (Action item in processingQueue)
              RunItem(item);

            processingQueue.Clear();
          }
        }
        catch (ThreadAbortException)
        {
          bExitThread = true;
        }

        if (bExitThread)
        {
          _evWaiting.Set();
          break;
        }
      }
    }

    private void DoLog(ILogger logger_, LogEntry logEntry_)
    {
      if (logger_ == null || logEntry_ == null)
        return;

      if (logEntry_.Exception != null)
        logger_.Log(logEntry_.LogLevel, logEntry_.Message, logEntry_.Exception);
      else
        logger_.LogFormat(logEntry_.LogLevel, logEntry_.Message);
    }

    private static void RunItem(Action item_)
    {
      try { item_(); }
      catch { }
    }

    // Intentionally blocks until all items in queue are flushed
    public void Flush()
    {
      // Blocks until the worker is idle; with nothing queued it returns at once because _evWaiting
      // is already set.
      // Once disposed (e.g. the root logger's thread finalized first at process exit) the event
      // is gone and there is nothing left to wait for.
      if (IsDisposed)
        return;
      _evWaiting.WaitOne();
    }

    // Put item into logger queue
    public void PutInQueue(ILogger logger_, LogEntry logEntry_)
    {
      if (logger_ == null || logEntry_ == null)
        return;
      
      // After stopping or Dispose starts, entries are written on the caller's thread because the
      // worker may already be gone.
      if (!IsStopping)
      {
        try
        {
          lock (_logQueue)
          {
            // Looked at again under the lock that the worker's last pass takes too: once the
            // worker has ended, nothing is queued or left waiting for it.
            if (IsStopping)
            {
              DoLog(logger_, logEntry_);
              return;
            }
            // The lambda captures the logger and entry, so DoLog runs later on the worker thread.
            _logQueue.Enqueue(() => DoLog(logger_, logEntry_));
            _evWaiting.Reset();
          }
          // Signal thread to process queue
          _evHasNewItems.Set();
        }
        catch (ThreadAbortException)
        {
          // Don't attempt to setup a thread -> what if the app was terminated?
          DoLog(logger_, logEntry_);

          // Terminate thread
          if (!Disposing && _evTerminate != null)
            _evTerminate.Set();          // Signal thread to terminate
        }
      }
      else
      {
        // Log synchronously
        DoLog(logger_, logEntry_);
      }
    }

    public void StopThreadAsync()
    {
      try
      {
        IsStopping = true;
        if (!Disposing && _evTerminate != null)
          _evTerminate.Set();
      }
      catch { }
    }

    public bool StopThread(int maxWaitTimeInMs_ = -1)
    {
      bool bResult = true;
      try
      {
        IsStopping = true;
        if (!Disposing && _evTerminate != null)
          _evTerminate.Set();

        // Wait for thread termination if thread has an id (i.e. is running)
        if (_thrLogging != null && _thrLogging.IsAlive)
        {
          // The default of -1 waits without limit; false means the thread did not finish in time
          // or the join threw.
          bResult = _thrLogging.Join(maxWaitTimeInMs_);
        }
      }
      catch
      {
        bResult = false;
      }
      return bResult;
    }
  }
}
