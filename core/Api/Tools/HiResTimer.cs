using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Taldetec.Api.Tools
{
  /// <summary>An high resolution timer</summary>
  /// <remarks>High resolution timer used to profile sections of the system</remarks>
  public class HiResTimer 
  {
    #region Constants and Fields
    /// <summary>the frequence of the timer</summary>
    private long freq;
    #endregion Constants and Fields

    /// <summary>Initializes a new instance of the HiResTimer class.</summary>
    public HiResTimer() 
    {
      // Throws Win32Exception when the performance counter is unavailable.
      if (!QueryPerformanceFrequency(out freq)) 
      {
        throw new Win32Exception();
      }

      StoreStartTime();
    }

    #region Methods

    /// <summary>The query performance counter.</summary>
    /// <param name="lpPerformanceCount">The lp performance count.</param>
    /// <returns>The <see cref="bool"/>.</returns>
    [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
    private static extern bool QueryPerformanceCounterWin(out long lpPerformanceCount);

    /// <summary>The query performance frequency.</summary>
    /// <param name="lpFrequency">The lp frequency.</param>
    /// <returns>The <see cref="bool"/>.</returns>
    [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
    private static extern bool QueryPerformanceFrequencyWin(out long lpFrequency);

    /// <summary>Kernel32 where Windows is; elsewhere the Stopwatch counter (the same counter
    /// on Windows).</summary>
    private static bool QueryPerformanceCounter(out long lpPerformanceCount)
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
      {
        return QueryPerformanceCounterWin(out lpPerformanceCount);
      }
      lpPerformanceCount = Stopwatch.GetTimestamp();
      return true;
    }

    private static bool QueryPerformanceFrequency(out long lpFrequency)
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
      {
        return QueryPerformanceFrequencyWin(out lpFrequency);
      }
      lpFrequency = Stopwatch.Frequency;
      return true;
    }

    /// <summary>Store the start time</summary>
    public void StoreStartTime() 
    {
      // Sleep(0) yields the rest of the time slice before the start sample.
      Thread.Sleep(0);
      QueryPerformanceCounter(out startTime);
    }

    /// <summary>Store the end time</summary>
    public void StoreEndTime() 
    {
      QueryPerformanceCounter(out stopTime);
    }

    #endregion Methods

    #region Properties

    /// <summary>Gets the duration.</summary>
    public double Duration 
    {
      get 
      {
        // The result is in seconds. For example, 3,000,000 counts at a frequency of 10,000,000
        // gives 0.3.
        return (stopTime - startTime) / (double) freq;
      }
    }

    /// <summary>Gets the duration in ticks</summary>
    public long DurationTicks 
    {
      get 
      {
        // Duration × 10,000 gives units of 100 µs, not the 100 ns used by TimeSpan ticks. For
        // example, 0.3 s gives 3000.
        return (long) (Duration*10000);
      }
    }

    /// <summary>Gets the duration</summary>
    public long DurationMs 
    {
      get 
      {
        return (long) (Duration*1000);
      }
    }
    #endregion Properties

    /// <summary>
    /// Initial values give a negative duration if the end time is never stored. The constructor
    /// always stores the start time.
    /// </summary>
    private long startTime = -1;

    // stopTime is used for calculating duration.
    private long stopTime = -2;
  }
}
