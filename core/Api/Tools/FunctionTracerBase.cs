using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Taldetec.Api.Tools
{
  /// <summary>Base class for dteTracer which trace things in a function</summary>
  public abstract class FunctionTracerBase : IDisposable 
  {
    #region Constants and Fields
    /// <summary>
    /// Base for tracers that write an entry line on construction and an exit line on Dispose. Wrap
    /// the traced body in using.
    /// </summary>
    private readonly MethodBase _callerFunction;

    /// <summary>declare a max number of parameters for exception trace</summary>
    private const int ExceptionMaximumParameters = 15;

    protected abstract void WriteFunctionEntryText();
    protected abstract void WriteFunctionExitText();

    private readonly int _level = 5;
    #endregion Constants and Fields

    /// <summary>Initializes a new instance of the FunctionTracerBase class.</summary>
    /// <param name="level">set the trace level</param>
    /// <param name="callerFunction">the calling Function</param>
    /// <param name="entryText">Text on function enter</param>
    /// <param name="exitText">Text on function exit</param>
    protected FunctionTracerBase(int level, MethodBase callerFunction, string entryText, string exitText) 
    {
      Timer = new HiResTimer();
      Name = "";

      // _level is stored but not read by the code here.
      _level = level;
      _callerFunction = callerFunction;
      ExitText = exitText;
      EntryText = entryText;

      // Name must be set before FunctionEntry, because the derived entry text reads it.
      Init();

      // The constructor calls a virtual method, so derived fields are not yet initialised when
      // WriteFunctionEntryText runs.
      FunctionEntry();
    }

    /// <summary>Initializes a new instance of the FunctionTracerBase class.</summary>
    /// <param name="callerFunction">the calling Function</param>
    protected FunctionTracerBase(MethodBase callerFunction) 
    {
      ExitText = "exit";
      EntryText = "entry";

      Timer = new HiResTimer();
      Name = "";

      _callerFunction = callerFunction;

      Init();

      FunctionEntry();
    }

    #region Properties

    /// <summary>Gets Text on function exit</summary>
    protected string ExitText { get; private set; }

    /// <summary>Gets Text on function enter</summary>
    protected string EntryText { get; private set; }

    /// <summary>Gets or sets what is the currently "ticks"</summary>
    private Int32 StartTick { get; set; }

    /// <summary>Gets the hi resolution timer</summary>
    protected HiResTimer Timer { get; private set; }

    /// <summary>Gets the name of the traced function with qualification</summary>
    protected string Name { get; private set; }

    /// <summary>Gets the AssemblyName of the traced function</summary>
    protected AssemblyName AssemblyName { get; private set; }

    #endregion

    #region Methods

    private void Init() 
    {
      Name = "unknown";

      if (_callerFunction != null) 
      {
        if (_callerFunction.ReflectedType != null) 
        {
          AssemblyName = _callerFunction.ReflectedType.Assembly.GetName();
          Name = _callerFunction.ReflectedType.Name;
          // A constructor shows as "Type()" instead of "Type..ctor()".
          if (_callerFunction.Name == ".ctor") 
          {
            Name += "()";
          }
          else 
          {
            Name = Name + "." + _callerFunction.Name + "()";
          }
        }
      }
    }

    /// <summary>tidly function exit</summary>
    public void Dispose() 
    {
      FunctionExit();
    }

    /// <summary>The structure for the ExceptionRecord thrown by the windows OS</summary>
    [StructLayout(LayoutKind.Sequential)]
    protected struct ExceptionRecord 
    {
      public readonly uint ExceptionCode;
      public readonly uint ExceptionFlags;
      private readonly IntPtr pExceptionRecord;
      private readonly IntPtr ExceptionAddress;
      public readonly uint NumberParameters;
      /// <summary>
      /// Up to 15 parameters are marshalled, matching ExceptionMaximumParameters.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = ExceptionMaximumParameters)]
      public readonly IntPtr[] ExceptionInformation;
    }

    /// <summary>return  exception pointers</summary>
    /// <param name="pExceptionPointers_">pointer to an exception record</param>
    /// <returns>parsed exception</returns>
    protected ExceptionRecord ConvertToManagedExceptionInfo(IntPtr pExceptionPointers_) 
    {
      if (pExceptionPointers_ != IntPtr.Zero) 
      {
        ExceptionPointers exceptionPointers = (ExceptionPointers) Marshal.PtrToStructure(pExceptionPointers_, typeof (ExceptionPointers));
        // The record is copied out of native memory and the pointers are not kept.
        ExceptionRecord exceptionRecord = (ExceptionRecord) Marshal.PtrToStructure(exceptionPointers.pExceptionRecord, typeof (ExceptionRecord));
        return exceptionRecord;
      }

      // A zero pointer yields an all-default record, which TraceException skips because its code
      // is 0.
      return new ExceptionRecord();
    }

    /// <summary>write the exception infos</summary>
    /// <param name="exception">detected exception</param>
    protected void TraceException(ExceptionRecord exception) 
    {
      if (exception.ExceptionCode != 0) 
      {
        Trace.WriteLine(string.Format("Code:{0}, flags:{1}, par:{2}", exception.ExceptionCode, exception.ExceptionFlags, exception.NumberParameters));
        // A managed exception (code 0xE0434352) has parameters of its own, no pointer to this struct.
        if (exception.NumberParameters != 0 && exception.ExceptionCode != 0xE0434352) 
        {
          // This reads the first exception parameter as a pointer to a native message struct.
          // After logging, that struct is destroyed and its memory freed.
          MySehExceptionStruct exceptionStruct = (MySehExceptionStruct) Marshal.PtrToStructure((IntPtr) exception.ExceptionInformation[0], typeof (MySehExceptionStruct));
          Trace.WriteLine("Exception Message 1 : {0:S}", exceptionStruct.m_strMessage1);
          Trace.WriteLine("Exception Message 2 : {0:S}", exceptionStruct.m_strMessage2);
          Marshal.DestroyStructure((IntPtr) exception.ExceptionInformation[0], typeof (MySehExceptionStruct));
          Marshal.FreeCoTaskMem((IntPtr) exception.ExceptionInformation[0]);
        }
      }
    }

    /// <summary>The structure for the ExceptionPointers thrown by the windows OS</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct ExceptionPointers 
    {
      public readonly IntPtr pExceptionRecord;
      private readonly IntPtr pContext;
    }

    /// <summary>the structure for the MySehException in the TaldetecSse3 dll</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct MySehExceptionStruct 
    {
      [MarshalAs(UnmanagedType.LPStr)]
      public readonly string m_strMessage1;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public readonly string m_strMessage2;
    }

    /// <summary>function enter</summary>
    private void FunctionEntry() 
    {
      // StartTick is set but never read here. Durations come from Timer.
      StartTick = Environment.TickCount;

      Timer.StoreStartTime();
      WriteFunctionEntryText();
    }

    /// <summary>function exit</summary>
    private void FunctionExit() 
    {
      Timer.StoreEndTime();
      WriteFunctionExitText();
    }

    #endregion Methods
  }
}
