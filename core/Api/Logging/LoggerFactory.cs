using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;

using Taldetec.Api.Common.Information;
using Taldetec.Api.Extensions;
using Taldetec.Api.Oem;
using Taldetec.Api.Tools;

using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;

namespace Taldetec.Api.Logging
{
	/// <summary>
	/// Class to initialise log4net environment with
	/// app specific filename pattern and returning logger objects.
	/// Create only one factory instance pro application at the beginning of the application
	/// </summary>
	public sealed class LoggerFactory : ILoggerFactory, IDisposable
	{
		/// <summary>
		/// Lazy&lt;T&gt; built this way is thread-safe, so the private constructor, including Init
		/// and the start banner, runs once per process even if several threads read Inst first.
		/// </summary>
		private static readonly Lazy<LoggerFactory> _inst = new Lazy<LoggerFactory>(() => { return new LoggerFactory(); });

		/// <summary>
		/// Raised as soon any logger writes a new LogEntry
		/// </summary>
		public event EventHandler<LogEntry> Logged;

		/// <summary>
		/// Raised as soon any logger writes a new LogEntry
		/// </summary>
		public event EventHandler<LogEntry> LoggedAll;

		private static Dictionary<string, ILogger> _dictLogger = new Dictionary<string, ILogger>();

		private delegate void DelegateInstCreated(LoggerFactory inst_);

		#region ctor() -> LoggerFactory()

		/// <summary>
		/// Initialises the LogFactory instance.
		/// </summary>
		private LoggerFactory()
		{
			// Init must finish before OnInstCreated is queued, because OnInstCreated calls
			// GetLogger, which reads the root entry under the empty key and throws
			// KeyNotFoundException if it is absent.
			Init();

			DelegateInstCreated delegateInstCreated = OnInstCreated;
			// OnInstCreated runs on a thread-pool thread, and the callback pairs each BeginInvoke
			// with EndInvoke. The instance is passed in, so the handler never has to read Inst
			// while the Lazy value is still being created.
			delegateInstCreated.BeginInvoke(this, (IAsyncResult asyncResult_) =>
			                                      {
				                                      DelegateInstCreated delegateInstCreated_ = (DelegateInstCreated)asyncResult_.AsyncState;
				                                      if (delegateInstCreated_ != null)
				                                      {
					                                      delegateInstCreated_.EndInvoke(asyncResult_);
				                                      }
			                                      }, delegateInstCreated);

			// wait one timeslice until thread is really started
			Thread.Sleep(0);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private static void OnInstCreated(LoggerFactory inst_)
		{
			if (inst_ == null)
			{
				return;
			}

			string loglStr;
			Utils.GetCommandLineArg("LogL", out loglStr);

			// Handle option "-LogL"
			if (string.IsNullOrWhiteSpace(loglStr) == false)
			{
				ILogger logger = inst_.GetLogger();
				LogLevel commandlineLoglevel;
				if (EnumExtensions.GetEnumValueByName(loglStr, out commandlineLoglevel))
				{
					if (commandlineLoglevel == LogLevel.All)
					{
						commandlineLoglevel = LogLevel.Debug;
					}

					LogLevel oldLogLevel = inst_.GetThreshold();
					LogLevel newLogLevel = inst_.SetThreshold(commandlineLoglevel);
					if (oldLogLevel == newLogLevel)
					{
						logger.LogFormat(LogLevel.All, "Minimal LogLevel changed to '{0}'.", newLogLevel.GetName(true));
					}
				}
				else
				{
					logger.WarnFormat("Ignoring unknown minimal LogLevel '{0}'!", loglStr);
				}
			} 
		}



		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void Init()
		{
			// Retrieve Executing-Assembly
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			Level minLogLevel;
			bool minLogLevelWaslInit = false;
			minLogLevel = LogLevel.Warn.ToLog4NetLevel();

			//
			// Remark: There is no entry assembly when the
			//         program is started by some other program (e.g. Visual Studio).

			if (entryAssembly == null)
			{
				entryAssembly = Assembly.GetExecutingAssembly();
				// With no entry assembly, the threshold is forced to Fatal for every logger.
				// Otherwise it comes from the config, and minLogLevel only feeds the LogLevelMin
				// property.
				minLogLevelWaslInit  = true;
				minLogLevel = LogLevel.Fatal.ToLog4NetLevel();
			}

			// Retrieve the assembly information
			AssemblyInformation assemblyInformation = new AssemblyInformation(entryAssembly);

			// Initialise log4net

			// company
			string companyName = assemblyInformation.Company ?? string.Empty;
			// Only the first word is kept: "Example Corp" gives "Example". A leading blank (index
			// 0) keeps the whole string.
			int blankIdx = companyName.IndexOf(" ", StringComparison.Ordinal);
			if (blankIdx > 0)
				companyName = companyName.Substring(0, blankIdx);

			string exeFullPath = string.Empty;
			string exeDir = string.Empty;
			string exeName = string.Empty;
			string exeExtension = string.Empty;

			exeFullPath = AssemblyInformation.GetAssemblyFullPath(entryAssembly);

			try
			{
				exeName = Path.GetFileNameWithoutExtension(exeFullPath);
			}
// ReSharper disable once EmptyGeneralCatchClause
			catch
			{
				exeName = string.Empty;
			}

			try
			{
				exeExtension = Path.GetExtension(exeFullPath);
			}
// ReSharper disable once EmptyGeneralCatchClause
			catch
			{
				exeExtension = null;
			}

			// "App.EXE" gives ".exe", and a path without an extension also gives ".exe".
			if (string.IsNullOrEmpty(exeExtension))
				exeExtension = @".exe";
			else
				exeExtension = exeExtension.ToLowerInvariant();

			try
			{
				exeDir = Path.GetDirectoryName(exeFullPath);
				// The trailing separator lets names be appended directly: "C:\App\" + "Log4Net"
				// gives "C:\App\Log4Net". If this fails, exeDir stays empty and the config is
				// searched relative to the working directory.
				exeDir += Path.DirectorySeparatorChar;
			}
// ReSharper disable once EmptyGeneralCatchClause
			catch
			{
				exeDir = string.Empty;
			}

			int pid = Process.GetCurrentProcess().Id;

			// These properties must be set before the XmlConfigurator call below, because the
			// config file's patterns can refer to them when appenders are activated.
			GlobalContext.Properties["pid"] = pid;
			GlobalContext.Properties["ExeName"] = exeName;
			GlobalContext.Properties["ExeExtension"] = exeExtension;
			GlobalContext.Properties["ExePath"] = exeFullPath;
			GlobalContext.Properties["ExeDir"] = exeDir;
			GlobalContext.Properties["LogDir"] = GetLogDir();
			GlobalContext.Properties["CompanyName"] = companyName;
			GlobalContext.Properties["LogLevelMin"] = minLogLevel.Name;

			// A Log4Net.config beside the executable wins over Log4Net.xml. With neither,
			// Configure() reads the log4net section of the application config file and does not
			// watch for changes.
			string log4NetConfigFilepath = exeDir + @"Log4Net";
			if (File.Exists(log4NetConfigFilepath + @".config"))
			{
				_logConfigFileInfo = new FileInfo(log4NetConfigFilepath + @".config");
			}
			else if (File.Exists(log4NetConfigFilepath + @".xml"))
			{
				_logConfigFileInfo = new FileInfo(log4NetConfigFilepath + @".xml");
			}
			else
			{
				_logConfigFileInfo = null;
			}

			// Tell log4net to read the config file and configure log4net
			// We watch the config-file for changes. If it changes we re-read the config.
			if (_logConfigFileInfo != null)
			{
				XmlConfigurator.ConfigureAndWatch(_logConfigFileInfo);
			}
			else
			{
				XmlConfigurator.Configure();
			}

			Type calletype = entryAssembly.GetType();
			ILog logger4Net = LogManager.GetLogger(entryAssembly, calletype.GetFriendlyName(true));

			if (_dictLogger == null)
			{
				_dictLogger = new Dictionary<string, ILogger>();
			}

			lock (_dictLogger)
			{
				_rootLogger = new Logger(logger4Net, true);
				_rootLogger.Logged += OnLogged;
				_rootLogger.LoggedAll += OnLoggedAll;

				// The root is stored under the empty key and under the lower-cased entry assembly
				// name. Add throws on a duplicate key, so this must run only once per dictionary
				// content.
				_dictLogger.Add(string.Empty, _rootLogger);
				// ReSharper disable once AssignNullToNotNullAttribute
				_dictLogger.Add(entryAssembly.FullName.ToLowerInvariant(), _rootLogger); // first exec.assembly
			}

			LogLevel startLogLevel;
			if (minLogLevelWaslInit)
			{
				// The banner is written at the current threshold, so it passes the threshold that
				// is in force.
				startLogLevel = SetThreshold(minLogLevel, true);
			}
			else
			{
				startLogLevel = GetThreshold();
			}

			// {0} is the newline, {1} the pid in hex and decimal (4660 gives 0x00001234=4660), {2}
			// the assembly path, {3} the version, {4} the target runtime, and {5} and {6} the
			// installed and running framework.
			string template = @"{0}{0}" + new string('*', 78) + @"{0}";
			template += @"*** START - PID=0x{1:X8}={1}{0}";
			template += @"*** {2}{0}";
			template += @"*** Version V{3}; Target .NET-Runtime {4}{0}";
			template += @"*** Running .NET-Runtime {5} ({6}){0}";
			if (_logConfigFileInfo != null)
			{
				template += string.Format(@"*** Log4Net config file '{0}'", _logConfigFileInfo.FullName);
			}
			else
			{
				template += @"*** Default xml Log4Net config";
			}
			template += @"{0}";
			template += string.Format(@"*** Log directory '{0}'", GetLogDir());
			template += @"{0}";

			lock (_dictLogger)
			{
				string assamblyFrameworkVersion = assemblyInformation.TargetFrameworkVersion;
				string imageRuntimeVersion = assemblyInformation.ImageRuntimeVersion;
				// A target "v4.5" with image runtime "v4.0.30319" gives "v4.5 (v4.0.30319)". An
				// empty target falls back to the image runtime alone.
				if (string.IsNullOrWhiteSpace(assamblyFrameworkVersion))
				{
					assamblyFrameworkVersion = imageRuntimeVersion;
				}
				else if (!string.IsNullOrWhiteSpace(imageRuntimeVersion))
				{
					assamblyFrameworkVersion += @" (" + imageRuntimeVersion + @")";
				}

				string compInfoNEtVer4Install = ComputerInfo.GetNetFrameworkVersion(false);
				string compInfoNEtVer4Run = ComputerInfo.GetNetFrameworkVersion(true);

				_rootLogger.LogFormat(startLogLevel, template,
									  Environment.NewLine,
									  pid,
									  assemblyInformation.FullPath,
									  assemblyInformation.Version,
									  assamblyFrameworkVersion,
									  compInfoNEtVer4Install, compInfoNEtVer4Run
					);

				// Flush to get an early log-entry e.g. for log viewer service.
				_rootLogger.FlushLog();
			}
		}

		/// <summary>
		/// Dispose(false) only sets the flag and touches no logger from the finalizer thread.
		/// </summary>
		~LoggerFactory()
		{
			Dispose(false);
		}

		#endregion ctor() -> LoggerFactory()

		private void OnLogged(object sender_, LogEntry logEntry_)
		{
			if (logEntry_ == null)
			{
				return;
			}

			EventHandler<LogEntry> logEntryCreatedInternal = Logged;
			if (logEntryCreatedInternal != null)
			{
				if (sender_ == null)
				{
					sender_ = this;
				}

				// Intern Eventhandler
				AsyncCallback asyncCallback = EndAsyncInvokeLogged;

				// Each handler is started on its own because BeginInvoke on a delegate with more
				// than one target throws ArgumentException. A slow or failing handler then holds
				// up neither the logging thread nor the other handlers, and completion order is
				// not fixed.
				foreach (Delegate di in logEntryCreatedInternal.GetInvocationList())
				{
					var eventHandlerGoal = di as EventHandler<LogEntry>;
// ReSharper disable once UseNullPropagation
					if (eventHandlerGoal == null)
					{
						continue;
					}
					eventHandlerGoal.BeginInvoke(sender_, logEntry_, asyncCallback, null);
				}
			}
		}

		private void OnLoggedAll(object sender_, LogEntry logEntry_)
		{
			if (logEntry_ == null)
			{
				return;
			}

			EventHandler<LogEntry> logEntryCreatedInternal = LoggedAll;
			if (logEntryCreatedInternal != null)
			{
				if (sender_ == null)
				{
					sender_ = this;
				}

				// Intern Eventhandler
				AsyncCallback asyncCallback = EndAsyncInvokeLogged;

				foreach (Delegate di in logEntryCreatedInternal.GetInvocationList())
				{
					var eventHandlerGoal = di as EventHandler<LogEntry>;
// ReSharper disable once UseNullPropagation
					if (eventHandlerGoal == null)
					{
						continue;
					}
					eventHandlerGoal.BeginInvoke(sender_, logEntry_, asyncCallback, null);
				}
			}
		}

		// ReSharper disable once UnusedParameter.Local
		private static void EndAsyncInvokeLogged(IAsyncResult iar_)
		{
			// The AsyncResult from the delegate's BeginInvoke carries the delegate itself, so
			// EndInvoke can be called to complete the call. Exceptions thrown by handlers surface
			// here and are discarded.
			var ar = (AsyncResult)iar_;
			var eventHandler = ar.AsyncDelegate as EventHandler<LogEntry>;
// ReSharper disable once UseNullPropagation
			if (eventHandler != null)
			{
				try
				{
					eventHandler.EndInvoke(iar_);
				}
// ReSharper disable once EmptyGeneralCatchClause
				catch
				{
				}
			}
		}

		/// <summary>
		/// Computes the log directory e.g. 'c:\Users\&lt;user&gt;\AppData\Roaming\example\MyApp\Logs'
		/// </summary>
		/// <returns></returns>
		public static string GetLogDir()
		{
			// The result is ApplicationData\[ProgramBaseDirname\][ProgramDataName\]Logs\ and
			// always ends with a separator. Failing OemSettings reads count as unset, and a failed
			// CreateDirectory still returns the path.
			string logPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

// ReSharper disable EmptyGeneralCatchClause
			string programBaseDirname;
			try
			{
				programBaseDirname = OemSettings.ProgramBaseDirname;
			}
			catch
			{
				programBaseDirname = string.Empty;
			}
	
			if (string.IsNullOrWhiteSpace(programBaseDirname) == false)
			{
				logPath = Path.Combine(logPath, programBaseDirname.Trim());
			}

			string programDataName;
			try
			{
				programDataName = OemSettings.ProgramDataName;
			}
			catch
			{
				programDataName = string.Empty;
			}
			if (string.IsNullOrWhiteSpace(programDataName) == false)
			{
				logPath = Path.Combine(logPath, programDataName);
			}
			logPath = Path.Combine(logPath, @"Logs");
			logPath = Path.GetFullPath(logPath);
			if (!Directory.Exists(logPath))
			{
				try
				{
					Directory.CreateDirectory(logPath);
				}
// ReSharper disable once EmptyGeneralCatchClause
				catch
				{
				}
			}
// ReSharper restore EmptyGeneralCatchClause
			logPath += Path.DirectorySeparatorChar;

			return logPath;
		}

		/// <summary>
		/// Liefert die LoggerFactory instance
		/// </summary>
		/// <returns></returns>
		public static LoggerFactory Inst
		{
			get { return _inst.Value; }
		}

		/// <summary>
		/// Returns a Logger object allowing to control the optional LogLevel threshold
		/// </summary>
		/// <param name="type_"></param>
		public ILogger GetLogger(Type type_)
		{
			ILogger ret = null;

			// A null type, or one without FullName, gets the root logger. Keys are lower-cased, so
			// type names that differ only in case share one logger.
			if (type_ != null && !string.IsNullOrEmpty(type_.FullName))
			{
				string key = type_.FullName.ToLowerInvariant();

				lock (_dictLogger)
				{
					if (_dictLogger.ContainsKey(key))
					{
						ret = _dictLogger[key];
					}
					else
					{
						ILog logger4Net = LogManager.GetLogger(type_.Assembly, type_.GetFriendlyName(true));

						ret = new Logger(logger4Net, _rootLogger);
						ret.Logged += OnLogged;
						ret.LoggedAll += OnLoggedAll;

						_dictLogger.Add(key, ret);
					}
				}
			}
			else
			{
				ret = GetLogger();
			}

			return ret;
		}

		/// <summary>
		/// Returns the Root-Logger object for the log configuration
		/// </summary>
		public ILogger GetLogger()
		{
			ILogger ret;

			lock (_dictLogger)
			{
				// This throws KeyNotFoundException once Dispose has removed the root entry.
				ret = _dictLogger[string.Empty]; // return root logger
			}

			return ret;
		}

		/// <summary>
		/// Returns the global log-threshold
		/// </summary>
		/// <param name="forRootLogger_">True to check the threshold of the Root-Logger, false to check the threshold of the Hierarchy.</param>
		public LogLevel GetThreshold(bool forRootLogger_ = false)
		{
			Level threshold;

			var logRepo = (Hierarchy)LogManager.GetRepository();
			if (forRootLogger_)
			{
				threshold = logRepo.Root.Level;
			}
			else
			{

				threshold = logRepo.Threshold;
			}

			return threshold.ToLogLevel();
		}

		/// <summary>
		/// Sets the global log-thresshold.
		/// </summary>
		/// <param name="threshold_">New threshold.</param>
		/// <param name="forAll_">True to sets the threshold for all sub-logger, false to sets the threshold for Hierarchy only.</param>
		public LogLevel SetThreshold(LogLevel threshold_, bool forAll_ = true)
		{
			// Debug is the lowest level passed on, so All is treated as Debug.
			if (threshold_ == LogLevel.All)
			{
				threshold_ = LogLevel.Debug;
			}

			Level log4NetThreshold = threshold_.ToLog4NetLevel();

			// The change is logged only if the effective level actually moved, and it is logged
			// with Always, so the message passes any threshold.
			LogLevel currentLogLevel = this.GetThreshold();
			LogLevel newLogLevel = SetThreshold(log4NetThreshold, forAll_);

			if (currentLogLevel != newLogLevel)
			{
				string message = string.Format(@"Minimal LogLevel changed to '{0}'", newLogLevel.GetName(true));

				ILogger logger;
				if (forAll_)
				{
					logger = GetLogger();
				}
				else
				{
					logger = GetLogger(GetType());
					// The name appended is that of the logger object's class.
					message += string.Format(@" (for Logger '{0}')", logger.GetType().GetFriendlyName(true));
				}

				logger.Always(message);
			}

			return newLogLevel;
		}

		/// <summary>
		/// Sets the global log-thresshold.
		/// </summary>
		/// <param name="log4NetThreshold_">New threshold.</param>
		/// <param name="forAll_">True to sets the threshold for all sub-logger, false to sets the threshold for Hierarchy only.</param>
		[SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
		private LogLevel SetThreshold(Level log4NetThreshold_, bool forAll_ = false)
		{
			var logRepo = (Hierarchy)LogManager.GetRepository();

			// Set the root logger threshold.
			if (logRepo.Threshold != log4NetThreshold_)
			{
				// ConfigurationChanged is raised only when a value really changes.
				logRepo.Threshold = log4NetThreshold_;
				logRepo.RaiseConfigurationChanged(EventArgs.Empty);
			}

			if (forAll_)
			{
				// Loop on all repositories
				ILoggerRepository[] ar = LogManager.GetAllRepositories();

				foreach (ILoggerRepository loggerRepository in ar)
				{
					bool changed = false;

					// LevelMap is looked up by name, so each repository gets its own Level
					// instance.
					if (loggerRepository.Threshold != loggerRepository.LevelMap[log4NetThreshold_.Name])
					{
						loggerRepository.Threshold = loggerRepository.LevelMap[log4NetThreshold_.Name];
						changed = true;
					}

					// Getting LogManager all logger
					var h = (Hierarchy)loggerRepository;
					log4net.Core.ILogger[] loggers = h.GetCurrentLoggers();

					foreach (log4net.Core.ILogger log in loggers)
					{
						var logger = (log4net.Repository.Hierarchy.Logger)log;

						// Every existing logger gets an explicit level, overriding its per-logger
						// config. Loggers created later inherit from the root set below.
						if (logger.Level != h.LevelMap[log4NetThreshold_.Name])
						{
							changed = true;
							logger.Level = h.LevelMap[log4NetThreshold_.Name];
						}
					}

					if (changed)
					{
						h.RaiseConfigurationChanged(EventArgs.Empty);
					}
				} // for each logRepo

				// Setting the root logConf on all repositories level.
				if (logRepo.Root.Level != logRepo.LevelMap[log4NetThreshold_.Name])
				{
					logRepo.Root.Level = logRepo.LevelMap[log4NetThreshold_.Name];
					var h = (Hierarchy)logRepo.Root.Repository;
					h.RaiseConfigurationChanged(EventArgs.Empty);
				}

				// LogLevelMin follows the threshold only when all loggers are changed.
				GlobalContext.Properties["LogLevelMin"] = log4NetThreshold_.Name;
			}

			// Wait at least 1 time slice - allow other threads to work
			Thread.Sleep(0);

			// This returns the default repository's Hierarchy threshold, not the root logger
			// level.
			return this.GetThreshold();
		}

		/// <summary>
		/// Force to log ALL bufferd data AND close files !!! ONLY for Debug-Purpose.
		/// </summary>
		public void FlushLog(ILogger logger_)
		{
			if (logger_ == null)
			{
				return;
			}

			var logger = logger_ as Logger;
// ReSharper disable once UseNullPropagation
			if (logger == null)
			{
				return;
			}

			logger.FlushLog();
		}

		public void FlushAllLog()
		{
			log4net.Repository.Hierarchy.Logger logger = null;

			// Loop on all repositories
			ILoggerRepository[] ar = LogManager.GetAllRepositories();

			foreach (ILoggerRepository loggerRepository in ar)
			{
				// Getting LogManager all logger
				var h = (Hierarchy)loggerRepository;

				if (logger == null)
				{
					// The root of the first repository is flushed last, after all its named
					// loggers.
					logger = h.Root;
				}

				log4net.Core.ILogger[] loggers = h.GetCurrentLoggers();

				foreach (log4net.Core.ILogger log in loggers)
				{
					var l = (log4net.Repository.Hierarchy.Logger) log;
					BaseLogger.FlushLog(l);
				}

			}

			if (logger != null)
			{
				BaseLogger.FlushLog(logger);
			}
		}

		public void StopAllLogThreadsAsync()
		{
// ReSharper disable once UseNullPropagation
			if (_dictLogger == null)
			{
				return;
			}

			lock (_dictLogger)
			{
				ILogger logger;

				// First we stop all leaf loggers - the root logger will do some cleanup
				// And we should avoid to dispose the root-logger as long as there are
				// other loggers in use!

				ILogger rootLogger = null;

				// Leaf loggers stop first and the root last, as the root does cleanup. Each
				// failure is swallowed, so one logger cannot keep the others running.
				foreach (KeyValuePair<string, ILogger> kv in _dictLogger)
				{
					if (string.IsNullOrEmpty(kv.Key))
					{
						rootLogger = kv.Value;
						continue;
					}

					logger = kv.Value;
					if (logger != null)
					{
						try
						{
							logger.StopLogThreadAsync();
						}
// ReSharper disable EmptyGeneralCatchClause
						catch
						{

						}
// ReSharper restore EmptyGeneralCatchClause
					}
				}

				// There should be exactly one logger with empty key - the root-logger - but
				// we give it a try (rootLogger)

				if (rootLogger != null)
				{
					try
					{
						rootLogger.StopLogThreadAsync();
					}
// ReSharper disable EmptyGeneralCatchClause
					catch
					{

					}
// ReSharper restore EmptyGeneralCatchClause
				}
			}
		}

		#region Dispose()/Dispose(bool Dispose)

		private bool _isDisposed = false;

		private FileInfo _logConfigFileInfo = null;
		private Logger _rootLogger = null;

		/// <summary>
		/// Dispose all loggers and flushes all hanging log-entry in memory
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// ReSharper disable once UnusedParameter.Local
		private void Dispose(bool isDisposing_)
		{
			if (_isDisposed)
			{
				return;
			}

			// The flag is set first, so a call that re-enters during disposal returns at once.
			_isDisposed = true;
			// The dictionary is static and holds other objects, so it is touched only on an
			// explicit Dispose, never from the finalizer thread.
			if (isDisposing_ && _dictLogger != null)
			{
				lock (_dictLogger)
				{
					// Keys are collected and removed after the loop, because removing from a
					// Dictionary while enumerating it throws InvalidOperationException.
					List<string> terminatedLogger = new List<string>(_dictLogger.Count);

					foreach (KeyValuePair<string, ILogger> kv in _dictLogger)
					{
						if (string.IsNullOrEmpty(kv.Key))
							continue;

						var logger = kv.Value as Logger;
// ReSharper disable once UseNullPropagation
						if (logger == null)
						{
							continue;
						}

						terminatedLogger.Add(kv.Key);

						// Handlers are detached before Dispose, so entries written while a logger
						// shuts down no longer reach the factory's events.
						logger.LoggedAll -= OnLoggedAll;
						logger.Logged -= OnLogged;

						// Ignore all exceptions
						try
						{
							if (logger.IsDisposed == false && logger.Disposing == false)
							{
								logger.Dispose();
							}
						}
// ReSharper disable once EmptyGeneralCatchClause
						catch
						{
						}
					} // foreach


					// The entry-assembly key also maps to _rootLogger, so the loop above may
					// already have disposed it. The IsDisposed check keeps it from being disposed
					// twice.
					if (_rootLogger != null)
					{
						_rootLogger.LoggedAll -= OnLoggedAll;
						_rootLogger.Logged -= OnLogged;

						// Ignore all exceptions
						try
						{
							if (_rootLogger.IsDisposed == false && _rootLogger.Disposing == false)
							{
								_rootLogger.Dispose();
							}
						}
// ReSharper disable once EmptyGeneralCatchClause
						catch
						{
						}
						_rootLogger = null;
					}

					// Remove the root logger entry 
					terminatedLogger.Add(string.Empty);

					// The static logger dictionary my be used again after disposing all loggers, so
					// we must remove the terminated logger from the dictionary. Otherwise we 
					// may try to use terminated logger

					foreach (string key in terminatedLogger)
					{
						// Ignore all exceptions
// ReSharper disable once EmptyGeneralCatchClause
						try
						{
							_dictLogger.Remove(key);
						}
// ReSharper disable once EmptyGeneralCatchClause
						catch 
						{
						}

					}

				} // lock (_dictLogger)
			}

			_isDisposed = true;
		}

		#endregion
	}
}
