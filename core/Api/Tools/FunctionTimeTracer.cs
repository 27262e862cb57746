using System.Diagnostics;
using System.Reflection;

namespace Taldetec.Api.Tools
{
  /// <summary>Detects the time for execution a function and writes these timestamps in the trace file</summary>
  public class FunctionTimeTracer : FunctionTracerBase 
  {
    #region Fields

    /// <summary>save the assemblies which should not be traced</summary>
    private static System.Collections.Generic.Dictionary<string, AssemblyName> disabledAssembly
      = new System.Collections.Generic.Dictionary<string, AssemblyName>();

    #endregion Fields

    #region Constructors

    /// <summary>Initializes a new instance of the FunctionTimeTracer class.</summary>
    /// <remarks>first function named start, named finished on exit</remarks>
    /// <param name="callerFunction">the calling Method</param>
    public FunctionTimeTracer(MethodBase callerFunction) 
      : base(1, callerFunction, "started", "finished") 
    { }

    #endregion Constructors

    #region Methods

    /// <summary>disables the trace for this funktion and all from these funktion called</summary>
    public static void Disable(AssemblyName assemblyName) 
    {
      // The key is the simple assembly name, so all versions of that assembly are disabled. The
      // dictionary is not synchronised.
      disabledAssembly[assemblyName.Name] = assemblyName;
    }

    /// <summary>writes the trace informations on entering the funktion</summary>
    protected override void WriteFunctionEntryText() 
    {
      // AssemblyName stays null when the caller has no ReflectedType. AssemblyName.Name would then
      // throw.
      if (AssemblyName == null || !disabledAssembly.ContainsKey(AssemblyName.Name))
      {
        Trace.WriteLine(string.Format("FT>: {0} - {1}", Name, EntryText));
      }
    }

    /// <summary>writes the trace informations on exiting the funktion</summary>
    protected override void WriteFunctionExitText() 
    {
      if (AssemblyName == null || !disabledAssembly.ContainsKey(AssemblyName.Name))
      {
        // Marshal.GetExceptionCode is non-zero when Dispose runs while an exception is unwinding.
        // This applies when the tracer is used in a using block.
        int lastExceptionCode = global::System.Runtime.InteropServices.Marshal.GetExceptionCode();
        if (lastExceptionCode != 0) 
        {
          ExceptionRecord exception = ConvertToManagedExceptionInfo(global::System.Runtime.InteropServices.Marshal.GetExceptionPointers());
          TraceException(exception);
        }

        // For example, code 0xE0434352 gives the prefix "**Exit by exception code 0xE0434352 ".
        string hasError = (lastExceptionCode == 0) 
                            ? "" : string.Format("**Exit by exception code 0x{0} ", lastExceptionCode.ToString("X"));
        Trace.WriteLine(string.Format("FT-: {0}{1} - {2}, duration {3} ms", 
                                      hasError, Name, ExitText, Timer.DurationMs));
      }
    }

    #endregion Methods
  }
}
