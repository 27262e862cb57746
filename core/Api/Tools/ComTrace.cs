/*
 * Writes trace lines to a text file when tracing is on, and adds to each line the time, the thread
 * id, a running number and the calling method, as the flags select. StartUp works out the file
 * path from its arguments or from a "ComTrace" command-line argument, archives any existing file
 * and resets the counter. Write calls StartUp itself when no path is set yet. Write and
 * WriteFormat pass the message to the private Write, which builds a composite format string and
 * appends the result. Lines that contain "RD(" or "WR(" are also copied to a second "_prot" file.
 * The static flags, path fields and counter are shared by all callers.
 */
using System;
using System.Diagnostics;
using System.IO;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Tools
{
    using Exception = System.Exception;
  public static class ComTrace
  {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ComTrace));

    public static bool IsEnabled { get; set; }        //Standard: disabled; Enable-Hinweise

    public static bool IsTimestampEnabled { get; set; }   //Standard: disabled; jede Log-ZEile mit Timestamp versehen

    public static bool IsThreadIdEnabled { get; set; }    //Standard: disabled; jede Log-ZEile mit ThreadId versehen

    public static bool IsLogNumEnabled { get; set; }      //Standard: disabled; jede Log-ZEile mit LogNr (beginnend bei Null) versehen

    public static bool IsCallerEnabled { get; set; }      //Standard: disabled; jede Log-ZEile mit Caller (Class.Method/Function) versehen

    /// <summary>
    /// Both stay null until StartUp has run. After StartUp, _logFullPath is absolute and
    /// _logDirname ends with a directory separator.
    /// </summary>
    private static string _logDirname = null;
    private static string _logFullPath = null;
    /// <summary>
    /// StartUp resets this to 0, and it is incremented before each line is formatted, so the first
    /// line after StartUp carries number 1.
    /// </summary>
    private static ulong  _comLogNr = 0;

    /// <summary>
    /// Serializes the appends in Write with the move of the old file in StartUp.
    /// </summary>
    private static object _fileLock = new object();

    public static void Write(string msg_)
    {
      if (!IsEnabled)
        return;

      // Level 2 skips the private Write (frame 0) and this method (frame 1), so the caller of
      // Write is reported. WriteFormat uses the same level for the same reason.
      Write(msg_, 2);  //Aufrufer-Funktion fuer ProtokollText ermitteln (Ebene 1: Wir selbst; Ebene 2: Die aufrufende Funktion
    }

    private static void Write(string msg_, int stackLevel_)
    {
      if (!IsEnabled)
        return;

      // A negative level is replaced by 1, which is the frame directly above the private Write.
      if (stackLevel_ < 0)
      {
        stackLevel_ = 1;
      }

      if (String.IsNullOrEmpty(_logFullPath))
      {
        // Without a path, the trace is set up with the default file name and all decorations on.
        // StartUp clears IsEnabled unless the command line enables it, but this call has already
        // passed its check and still writes the line.
        StartUp(null, null, true, true, true, true);
      }

      _comLogNr++;

      DateTime dtNow = DateTime.Now;

      // Both formats use the same placeholders: {0} time, {1} milliseconds, {2} thread id, {3}
      // running number, {4} message. The first follows the flags and serves the main file; the
      // second always carries the time and serves the _prot file.
      var formatLineWithTimestamp = new System.Text.StringBuilder();
      var formatLine              = new System.Text.StringBuilder();

      if (IsTimestampEnabled)
      {
        formatLineWithTimestamp.Append("{0}.{1:D03} ");
      }

      formatLine.Append("{0}.{1:D03} ");  //Immer Datum/Zeit ab Millisekunden

      if (IsThreadIdEnabled)
      {
        // The thread id is shown in hex and decimal, so id 26 gives 'TID:0x001A=00026 '.
        formatLineWithTimestamp.Append("TID:0x{2:X04}={2:D05} ");
      }

      if (IsLogNumEnabled)
      {
        formatLineWithTimestamp.Append("({3:D06}) ");
      }

      if (IsCallerEnabled)
      {
        Type         declaringType = null;
        var          strTrace      = new System.Diagnostics.StackTrace();
        // GetFrame counts from the private Write as frame 0.
        StackFrame   stackFrame    = strTrace.GetFrame(stackLevel_);  //Die Funktion, die uns aufruft!

        string       methodName    = String.Empty;
        var          method        = stackFrame.GetMethod();

        if (method != null)
        {
          declaringType = method.DeclaringType;
          if (!String.IsNullOrEmpty(method.Name))
          {
            if (!method.IsConstructor)
            {
              // Constructors are named '.ctor', which already starts with a dot, so no dot is
              // added for them. A method Run of Ns.Worker gives 'Ns.Worker.Run'; its constructor
              // gives 'Ns.Worker.ctor'.
              methodName = ".";
            }
            methodName += method.Name;
          }
        }

        if (declaringType != null)
        {
          methodName = (declaringType.FullName ?? String.Empty) + methodName;
          int idxStart = methodName.IndexOf('(');  //Methoden/Funktionsargumente abschneiden
          if (idxStart>=0)
          {
            methodName = methodName.Substring(0, methodName.Length - idxStart);
          }
        }

        if (!String.IsNullOrEmpty(methodName))
        {
          // The caller name is appended with no trailing space; the ': ' added below separates it
          // from the message.
          formatLineWithTimestamp.Append(methodName);
        }
      }

      // The ': ' separator is added to both formats only when at least one decoration was selected
      // for the main file.
      if (formatLineWithTimestamp.Length>0)
      {
        formatLineWithTimestamp.Append(": ");
        formatLine.Append(": ");
      }

      formatLineWithTimestamp.Append("{4}");
      formatLine.Append("{4}");

      // The directory is checked on every line, so it is created again if it was removed after
      // StartUp. A failure is logged through the class logger, and the line is still attempted.
      if (!String.IsNullOrEmpty(_logDirname))
      {
        try
        {
          if (!Directory.Exists(_logDirname))
          {
            Directory.CreateDirectory(_logDirname);
          }
        }
        catch (Exception ex_)
        {
          var errorMsg = String.Format("Fehler beim Anlegen des Log-Verzeichnis '{0}'", _logDirname);
          _log.Error(errorMsg, ex_);
          errorMsg += ": " + ex_.Message;
          errorMsg = String.Format(formatLineWithTimestamp.ToString(), 
                                    dtNow.ToLongTimeString(), dtNow.Millisecond,
                                    System.Threading.Thread.CurrentThread.ManagedThreadId, _comLogNr, errorMsg);
        }
      }

      string rawMsg = msg_ ?? String.Empty;
      // A null message counts as empty. A line break is added unless one is already there, because
      // AppendAllText writes the text exactly as given.
      if (!rawMsg.EndsWith(Environment.NewLine))
      {
        rawMsg += Environment.NewLine;
      }

      string logMsg = String.Format(formatLineWithTimestamp.ToString(), 
                                    dtNow.ToLongTimeString(), dtNow.Millisecond, 
                                    System.Threading.Thread.CurrentThread.ManagedThreadId, _comLogNr, rawMsg);
      if (!String.IsNullOrEmpty(_logFullPath))
      {
        lock (_fileLock)
        {
          try
          {
            // AppendAllText opens and closes the file for each line, so the file can be moved or
            // read between lines.
            File.AppendAllText(_logFullPath, logMsg);
            string logPath = Path.GetFullPath(_logFullPath);
            // For C:\logs\ComTrace.log, such a line also goes to C:\logs\ComTrace_prot.log,
            // formatted with the time-only format.
            if (rawMsg.Contains("RD(") || rawMsg.Contains("WR("))
            {
              //RD-/WR-Trace-Zeilen separat in Protokoll-Datei wegschreiben
              string logDir  = Path.GetDirectoryName(logPath) ?? _logDirname;
              string logFile = Path.GetFileNameWithoutExtension(logPath);
              string logExt  = Path.GetExtension(logPath);
              logPath = Path.Combine(logDir, logFile+"_prot"+logExt);

              logMsg = String.Format(formatLine.ToString(),
                                     dtNow.ToLongTimeString(), dtNow.Millisecond,
                                     System.Threading.Thread.CurrentThread.ManagedThreadId, _comLogNr, rawMsg);
              File.AppendAllText(logPath, logMsg);
            }
          }
          catch (Exception ex)
          {
            // A failed append is caught here, so it does not throw to the caller of Write.
            string errorMsg = "Fehler beim Schreiben ins Log-File '{0}': {1}";
            errorMsg = String.Format(errorMsg, _logFullPath, ex.Message);
            errorMsg = String.Format(formatLineWithTimestamp.ToString(), 
                                     dtNow.ToLongTimeString(), dtNow.Millisecond,
                                     System.Threading.Thread.CurrentThread.ManagedThreadId, _comLogNr, errorMsg);
          }
        }
      }
    }

    public static void WriteFormat(string msgFormat_, params object[] params_)
    {
      if (!IsEnabled)
        return;

      if (params_ == null || params_.Length == 0)
      {
        // Without arguments the text is not passed through String.Format, so any braces in it stay
        // literal.
        Write(msgFormat_, 2);  //ok: String.Format("xyz") wirft keine Fehler
      }
      else
      {
        Write(String.Format(msgFormat_, params_), 2);
      }
    }

    /// <summary>Aufzurufen, wenn IFDM-Trace-Config geaendert wurde</summary>
    /// <param name="dirname_">(optional) Name des Log-Directory</param>
    /// <param name="filename_">(optional) Name des Log-Files</param>
    /// <param name="doLogTime_">Timestamp jeder Log-Zeile</param>
    /// <param name="doLogThread_">ThreadId jeder Log-Zeile</param>
    /// <param name="doLogComLogNr_">Fortlaufende Log-Nr jeder Log-Zeile</param>
    /// <param name="doLogCaller_">Zu loggender Caller jeder Log-Zeile</param>
    public static void StartUp(string dirname_, string filename_, 
                               bool doLogTime_ = true, bool doLogThread_ = true, bool doLogComLogNr_ = true, bool doLogCaller_ = true)
    {
      // Tracing stays off unless the "ComTrace" command-line argument is found below; otherwise
      // the caller must set IsEnabled after StartUp.
      IsEnabled          = false;      //Zunaechst disabled
      IsTimestampEnabled = doLogTime_;
      IsThreadIdEnabled  = doLogThread_;
      IsLogNumEnabled    = doLogComLogNr_;
      IsCallerEnabled    = doLogCaller_;

      string v_dirSep    = String.Empty + Path.DirectorySeparatorChar;   //Windows: '\'; Unix: '/'
      string v_dirAltSep = String.Empty + Path.AltDirectorySeparatorChar;

      if (String.IsNullOrWhiteSpace(filename_))
      {
        filename_ = "ComTrace.log";
      }
      else
      {
        filename_ = Environment.ExpandEnvironmentVariables(filename_);  //zB: "%tmp%"

        //Unzulaessige Dateinamen-Zeichen ersetzen
        foreach (char invalChar in Path.GetInvalidFileNameChars())
        {
          // Characters that are invalid in file names, separators among them, become '_', so
          // 'a/b.log' becomes 'a_b.log'.
          filename_ = filename_.Replace(invalChar, '_');
        }
      }

      if (String.IsNullOrWhiteSpace(dirname_))
      {
        dirname_ = String.Empty;
      }
      else
      {
        dirname_ = Environment.ExpandEnvironmentVariables(dirname_);  //zB: "%tmp%"

        //Unzulaessige Dateinamen-Zeichen ersetzen
        foreach (char invalChar in Path.GetInvalidPathChars())
        {
          dirname_ = dirname_.Replace(invalChar, '_');
        }
      }

      string logFullPath = Path.Combine(dirname_, filename_);
      string arg;
      string argVal;
      // When the argument is present, tracing is enabled, and a non-empty value replaces the whole
      // path built from the parameters. An argument name ending in '-' switches tracing off again
      // but still uses the value as the path.
      if (Utils.GetCommandLineArg("ComTrace", out arg, out argVal))
      {
        IsEnabled = true;  //Neuen Wert hier ggf nur hierueber setzen!
        if (!String.IsNullOrEmpty(argVal))
        {
          logFullPath = Environment.ExpandEnvironmentVariables(argVal);  //zB: "%tmp%"

          //Unzulaessige Dateinamen-Zeichen ersetzen
          foreach (char invalChar in Path.GetInvalidPathChars())
          {
            logFullPath = logFullPath.Replace(invalChar, '_');
          }
        }

        if (arg.EndsWith("-"))
        {
          IsEnabled = false;  //Neuen Wert hier ggf nur hierueber setzen!
        }
      }

      // Alternative separators are turned into the main one, so the separator checks below see
      // only one kind.
      if (logFullPath.Contains(v_dirAltSep))
      {
        logFullPath = logFullPath.Replace(v_dirAltSep, v_dirSep);
      }

      dirname_  = String.Empty;
      filename_ = String.Empty;

      if (logFullPath.Contains(v_dirSep))
      {
        dirname_  = Path.GetDirectoryName(logFullPath) ?? String.Empty;
        filename_ = Path.GetFileName(logFullPath);
      }
      else
      {
        // A bare file name without a separator goes into the temp directory, so with no arguments
        // the log is temp/ComTrace.log.
        dirname_  = Path.GetTempPath();
        filename_ = logFullPath;
      }

      string fileExt = Path.GetExtension(filename_);
      // A name without an extension gets '.log', so 'trace' becomes 'trace.log'.
      if (String.IsNullOrEmpty(fileExt) || fileExt.Equals("."))
      {
        filename_ += ".log";
      }

      logFullPath = Path.Combine(dirname_, filename_);

      _logDirname  = dirname_;
      _logFullPath = logFullPath;
      _logFullPath = Path.GetFullPath(_logFullPath);
      _logDirname  = Path.GetDirectoryName(_logFullPath) ?? dirname_;
      _comLogNr    = 0;                                                // Diese soll beim neuen Start wieder bei 0 anfangen!

      // If the directory cannot be created, the file goes to the temp directory under the same
      // name.
      if (!Directory.Exists(_logDirname))
      {
        try
        {
          Directory.CreateDirectory(_logDirname);
        }
        catch
        {
          _logDirname  = Path.GetTempPath();
          _logFullPath = Path.Combine(_logDirname, filename_);
        }
      }

      if (!_logDirname.EndsWith(v_dirSep))
      {
        _logDirname += v_dirSep;
      }

      var fileInfo = new FileInfo(_logFullPath);  //Vorhandene Dateien archivieren, damit Logging nicht nach vielen Jahren X-GB gross wird
      try
      {
        // An existing file is renamed to '<name>.bak' in the same directory, replacing any earlier
        // backup. Each StartUp therefore begins a fresh log and keeps one previous run.
        if (fileInfo.Exists)
        {
          string fileNameBak = fileInfo.Name + ".bak";
          fileNameBak = Path.Combine(_logDirname, fileNameBak);
          if (File.Exists(fileNameBak))
          {
            File.Delete(fileNameBak);
          }
          lock (_fileLock)
          {
            File.Move(_logFullPath, fileNameBak);
            File.Delete(_logFullPath);
          }
        }
      }
      catch
      {
        //ggf. geoeffnetes Log-File kann nicht geloescht weden, dann neuen Namen berechnen 
        fileInfo = new FileInfo(_logFullPath);
        // If any archive step fails, a free numbered name is searched for: ComTrace.log becomes
        // ComTrace001.log, then ComTrace002.log, until no file of that name exists.
        string strippedFileName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
        int    fileIndex        = 0;
        while (fileInfo.Exists)
        {
          fileIndex++;
          _logFullPath = Path.Combine(_logDirname, String.Format("{0}{1:D03}{2}", 
                                                                 strippedFileName, fileIndex, fileInfo.Extension));
          fileInfo = new FileInfo(_logFullPath);
        }
      }
    }
  }
}
