/*
 * Translates between log4net levels and the program's LogLevel enum, and works out the lowest
 * level a log4net logger will accept. GetThreshold chains that threshold lookup with the
 * name-based conversion.
 */
using System;
using System.Linq;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Taldetec.Api.Logging
{
    internal static class LogLevelExtensions
    {
        /// <summary>
        /// Convert <see cref="Level"/> of Log4Net to <see cref="LogLevel"/>
        /// </summary>
        internal static LogLevel ToLogLevel(this Level log4NetLevel_)
        {
            string level = log4NetLevel_.Name;
            LogLevel logLevel;

            // Matches the log4net level name case-insensitively against LogLevel member names, so
            // WARN gives LogLevel.Warn. A name with no matching member gives LogLevel.None.
            if (!Enum.TryParse(level, true, out logLevel))
            {
                logLevel = LogLevel.None;
            }

            return logLevel;
        }

        /// <summary>
        /// Convert <see cref="LogLevel"/> to <see cref="Level"/> of Log4Net 
        /// </summary>
        internal static Level ToLog4NetLevel(this LogLevel level_)
        {
            switch (level_)
            {
                case LogLevel.All: return Level.All;
                case LogLevel.Debug: return Level.Debug;
                case LogLevel.Info: return Level.Info;
                case LogLevel.Warn: return Level.Warn;
                case LogLevel.Error: return Level.Error;
                case LogLevel.Fatal: return Level.Fatal;
            }

            // Any value outside the six mapped cases, LogLevel.None included, turns logging off.
            return Level.Off;
        }

        /// <summary>
        /// Get minimal <see cref="Level"/> of Log4Net for the given logger.
        /// </summary>
        internal static Level GetLog4NetThreshold(this log4net.Core.ILogger iLogger4Net_)
        {
            if (null == iLogger4Net_) // Check given parameter
            {
                return Level.Off;
            }
            else
            {
                log4net.Repository.Hierarchy.Logger logger = iLogger4Net_ as log4net.Repository.Hierarchy.Logger;
                if (null != logger) // Check specific type of interface
                {
                    // A level set on this logger wins. Otherwise EffectiveLevel gives the level
                    // inherited from the nearest ancestor that has one.
                    Level level = logger.Level ?? logger.EffectiveLevel;
                    return level;
                }
                else
                {
                    Level[] log4NetLevels = { Level.All, Level.Verbose, Level.Finest, Level.Trace, Level.Finer, Level.Debug, Level.Fine, Level.Info, Level.Notice, Level.Warn, Level.Error, Level.Severe, Level.Critical, Level.Alert, Level.Fatal, Level.Emergency, Level.Log4Net_Debug };
                    System.Collections.Generic.List<Level> log4NetLevelsL = log4NetLevels.ToList();
                    // Level compares by numeric value, so the sort makes the probe below run from
                    // lowest to highest whatever order the array is written in.
                    log4NetLevelsL.Sort();

                    // The first level the logger reports as enabled is its threshold. A logger
                    // accepting Info and above fails every level below Info and returns Info,
                    // while one that accepts nothing falls through to Off.
                    foreach (Level level in log4NetLevelsL)
                    {
                        if (iLogger4Net_.IsEnabledFor(level))
                        {
                            return level;
                        }
                    }

                }
            }

            return Level.Off;
        }

        /// <summary>
        /// Get minimal <see cref="LogLevel"/> for the given logger.
        /// </summary>
        internal static LogLevel GetThreshold(this log4net.Core.ILogger logger4Net_)
        {
            Level level = GetLog4NetThreshold(logger4Net_);

            return level.ToLogLevel();
        }
    }
}
