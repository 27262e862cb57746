/*
 * Reads a device's default M-Bus data through a communication port and identifies the device by
 * its AlbatrosId. It then either accepts the device for the calling plugin or hands it to the
 * first loaded device plugin that supports it. A single lazily built instance subscribes at
 * construction to the detect-current-device command and to plugin load events. It collects device
 * components into a list that Forward searches in load order. Each DetectDevice call runs
 * SetupConnection, GetUserData72, then the compatibility check and forwarding. A connection it
 * requested itself is released unless a forwarded plugin reports success. Errors go either to the
 * caller's action notification or to a fatal UI message.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Enums;
using Taldetec.Api.Exception;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Communication;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Protocol.Mbus;
using Taldetec.Api.Core;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;


namespace Taldetec.Plugins.Device.DeviceIdent
{
    using Exception = System.Exception;
    public sealed class DeviceDetector
    {
        #region private fields
        /// <summary>
        /// Per-call state passed between the detection steps; its connection fields change as the
        /// connection is set up and released.
        /// </summary>
        private class DetectDeviceArgs
        {
            public MbusProtocolAsync Connection { get; set; }
            /// <summary>
            /// This starts as true when no connection is passed in; SetupConnection sets it again
            /// after requesting a port.
            /// </summary>
            public bool IsOwnConnection { get; set; }
            public  AlbatrosId CallerAlbatrosId { get; private set; }
            public IActionNotification ActionNotification { get; private set; }
            public bool ForwardOnIncompatible { get; private set; }
            /// <summary>
            /// It starts as true and is overwritten only by Forward, with the result taken from the
            /// device-mask event.
            /// </summary>
            public bool Result { get; set; }

            public DetectDeviceArgs(MbusProtocolAsync       connection_ , 
                                    AlbatrosId              callerAlbatrosId_,
                                    IActionNotification     actionNotification_,
                                    bool                    forwardOnIncompatible_ = true)
            {
                Connection              = connection_;
                IsOwnConnection         = (connection_ == null);
                CallerAlbatrosId        = callerAlbatrosId_;
                ActionNotification      = actionNotification_;
                ForwardOnIncompatible   = forwardOnIncompatible_;
                Result                  = true;
            }
        }

        /// <summary>
        /// These codes are handed to ErrorEvent in ActionError. None stays in place when there is
        /// no caller id to check against.
        /// </summary>
        private enum Errors
        {
            None = 0,
            NotSupportedDeviceFamily = 31,
            NoAnswerFromDevice       = 81
        }

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceDetector));

        /// <summary>
        /// Created once per process and used as the owner key for both RequestComPort and
        /// ReleaseComPort, so requests and releases from this class pair up.
        /// </summary>
        private static Guid _classIdent = Guid.NewGuid();

        private static volatile object _lockObject = new object();
        private static readonly Lazy<DeviceDetector> _inst = new Lazy<DeviceDetector>(() => new DeviceDetector());
        #endregion

        #region public properties

        public static DeviceDetector Inst
        {
            get
            {
                // Lazy already builds the instance only once; the lock additionally serializes
                // every access to Inst.
                lock (_lockObject)
                {
                    return _inst.Value;
                }
            }
        }

        #endregion
        #region private methods

        /// <summary>
        /// Filled only by OnPluginLoaded. Plugins that finished loading before this singleton was
        /// created are never added, because the subscription happens in the constructor.
        /// </summary>
        private List<IDeviceComponent> _devicePlugins = null;

        private DeviceDetector()
        {
            // Subscribe to detect current device event 
            EventManager.DetectCurrentDeviceCommand += OnDetectCurrentDeviceCommand;
            // Subscribe to plugin load event 
            PluginEvent.PluginLoaded += OnPluginLoaded;
            _devicePlugins = new List<IDeviceComponent>();
        }

        private void OnDetectCurrentDeviceCommand(object sender_, EventArgs evArgs_)
        {
            DetectDevice();
        }

        /// <summary>
        /// Runs a detection with its own connection, no caller id and forwarding enabled. It turns
        /// every exception into a fatal message instead of propagating it, and the returned values
        /// map is discarded.
        /// </summary>
        public void DetectDevice()
        {
            try
            {
                // do the work 
                var devValuesMap = DetectDevice(null, null, null, true);
            }
            catch (TaldetecBaseException ex_)
            {
                _log.Debug("DetectDevice failed", ex_);
                // TaldetecBaseException carries a text id, which is shown instead of a raw
                // message.
                ShowMessage(ex_.MessageTextId, StatusLevel.Fatal);
            }
            catch (Exception ex_)
            {
                _log.Debug("DetectDevice failed", ex_);
                ShowMessage(ex_.Message, StatusLevel.Fatal);
            }
            // working done
            _log.Info("DeviceDetector (allgemeines Auslesen) Ende");
        }

        /// <summary>
        /// Returns the device's values map, or null when the connection cannot be set up, the
        /// device gives no answer, or no plugin accepts an incompatible device.
        /// </summary>
        public MbusValuesMap DetectDevice(MbusProtocolAsync connection_,
                                          IActionNotification actionNotification_,
                                          AlbatrosId callerAlbatrosId_,
                                          bool forwardOnIncompatible_)
        {
            var detectArgs = new DetectDeviceArgs(connection_, callerAlbatrosId_, actionNotification_, forwardOnIncompatible_);

            // A failed setup still goes through the release, because a port may have been
            // requested and returned without usable communication.
            if (!SetupConnection(detectArgs))
            {
                ReleaseOwnConnection(detectArgs);
                return null;
            }

            MbusValuesMap devVals = null;
            ulong albatrosId = 0;

            try
            {
                // Exceptions from the read release an own connection before they propagate.
                albatrosId = GetUserData72(detectArgs, out devVals);
            }
            catch
            {
                ReleaseOwnConnection(detectArgs);
                throw;
            }

            var result = true;
            // GetUserData72 returns 0 and a null map when ReadUserData72 fails, so both checks
            // together mean the device answered.
            if (albatrosId != 0 && devVals != null)
            {
                if (_log.IsDebugEnabled)
                {
                    var ai = new AlbatrosId(albatrosId);
                    _log.DebugFormat("Gelesene AlbatrosId: {0}={1}", ai.ToHexString(), ai.ToString());
                }

                Enum errEnum = Errors.None;
                var res = IsSupported(detectArgs, albatrosId, out errEnum);
                // IsSupported is true only when a caller id exists, so callerAlbatrosId_ is
                // non-null here.
                if (res)
                {
                    callerAlbatrosId_.Value = albatrosId;
                }
                else if (detectArgs.ForwardOnIncompatible)
                {
                    // Forward throws ArgumentNullException for an empty values map, and that
                    // exception propagates to the caller.
                    var forwarded = Forward(detectArgs, albatrosId, devVals);
                    if (!forwarded)
                    {
                        ActionError(detectArgs, Errors.NotSupportedDeviceFamily);
                        devVals = null;
                    }
                    else
                    {
                        // If the plugin reports true, result becomes false and the connection is
                        // not released here; it stays with the plugin that received it in the
                        // event args. A false report leads to the release below.
                        result = !detectArgs.Result;
                    }
                }
                else
                {
                    // The values map is still returned in this branch, so the caller gets the data
                    // together with the error.
                    ActionError(detectArgs, errEnum);
                    // Needed here, unlike in the supported branch, because this branch is also
                    // reached without a caller id.
                    if (callerAlbatrosId_ != null)
                    {
                        callerAlbatrosId_.Value = albatrosId;
                    }
                    _log.Debug("Der Aufrufer ist nicht kompatibel,  es soll aber kein anderes  passendes Plugin gesucht werden.");
                }
            }
            else
            {
                ActionError(detectArgs, Errors.NoAnswerFromDevice);
                _log.Info("Standardantwort konnte nicht gelesen werden!");
                devVals = null;
            }
            if (result)
            {
                ReleaseOwnConnection(detectArgs);
            }
            _log.Info("DeviceDetector Ende");

            return devVals;
        }

        /// <summary>
        /// Messages go to the UI through EventManager with no extra data attached.
        /// </summary>
        private void ShowMessage(string msg_, StatusLevel level_)
        {
            var result = new InteractionResultEventArgs(msg_, level_, null);
            EventManager.ShowInteractionMessage(this, result);
        }

        private bool IsSupported(DetectDeviceArgs detectArgs_, ulong albatrosIdNum_, out Enum errEnum_)
        {
            errEnum_ = Errors.None;
            var supported = false;
            // check if caller is a device component
            if (detectArgs_.CallerAlbatrosId != null)
            {
                // CheckCompatibility fills errEnum_ with the reason when the id is not accepted.
                supported = detectArgs_.CallerAlbatrosId.CheckCompatibility(albatrosIdNum_,  out errEnum_);
            }

            var aid = new AlbatrosId(albatrosIdNum_);
            if (detectArgs_.CallerAlbatrosId != null)
            {
                // Logs only when there is a calling plugin; the last argument adds a negation word
                // when the id is unsupported.
                _log.InfoFormat("AlbatrosId {0}={1} wird vom aufrufenden Plugin {2}unterstützt!",
                    aid.ToHexString(), aid.ToString(), supported ? string.Empty : "NICHT ");
            }

            return supported;
        }

        private bool SetupConnection(DetectDeviceArgs detectArgs_)
        {
            var proceed = false;
            if (detectArgs_.Connection == null)
            {
                _log.Debug("SetupConnection: erstelle eigene Verbindung.");
                // RequestComPort may return null; the check below then reports failure.
                detectArgs_.Connection = ComManager.Inst.RequestComPort(_classIdent, detectArgs_.ActionNotification, null);
                detectArgs_.IsOwnConnection = true;
            }
            else
            {
                _log.Debug("SetupConnection: verwende übergebene Verbindung.");
                detectArgs_.IsOwnConnection = false;
            }
            // Both the protocol object and its Communication must exist, because GetUserData72
            // opens and closes Communication.
            if (detectArgs_.Connection != null && detectArgs_.Connection.Communication != null)
            {
                proceed = true;
            }
            else
            {
                _log.Warn("SetupConnection: Verbindung ist fehlerhaft!");
            }

            return proceed;
        }

        private bool ReleaseOwnConnection(DetectDeviceArgs detectArgs_)
        {
            // A connection passed in by the caller is never released here; the method returns
            // false for it.
            if (detectArgs_.IsOwnConnection)
            {
                _log.Debug("ReleaseOwnConnection: gebe eigene Verbindung frei.");

                ComManager.Inst.ReleaseComPort(_classIdent);
                // Clearing both fields makes a second call return false without releasing the port
                // again.
                detectArgs_.Connection       = null;
                detectArgs_.IsOwnConnection  = false;
                return true;
            }

            return false;
        }

        private ulong GetUserData72(DetectDeviceArgs detectArgs_,
                                            out MbusValuesMap mbusValues_)
        {
            mbusValues_ = null;

            if (detectArgs_.Connection == null)
            {
                throw new ArgumentNullException("detectArgs_", "Connection not set!");
            }

            // The interaction's ReadUserData72 sends SndNke, the permanent and temporary
            // application resets, then REQ_UD2_Main, stopping at the first answer that is not
            // DefDataOk.
            var mbusInteraction = new DeviceInteractionDefaultMsg(detectArgs_.Connection, detectArgs_.ActionNotification);
            var albatrosId = (ulong) 0;

            try
            {
                // Only an own connection is opened and closed here; a passed-in connection is used
                // in whatever state the caller left it.
                if (detectArgs_.IsOwnConnection) detectArgs_.Connection.Communication.Open();   // opened for each interaction
                // ReadUserData72 requires DefDataOk on entry and returns false at once otherwise.
                Condition answer = MbusCondition.DefDataOk;
                var success = mbusInteraction.ReadUserData72(ref answer);
                if (success)
                {
                    mbusValues_ = mbusInteraction.ValuesMapMBus;
                    // Set only on success; a failed read leaves mbusValues_ null and the id 0.
                    albatrosId  = mbusInteraction.GetAlbatrosIdNum();
                }
            }
            catch (Exception x)
            {
                _log.Error(x);
                throw;
            }
            finally
            {
                // Runs on success and on failure, so an own connection is closed even when the
                // read throws.
                if (detectArgs_.IsOwnConnection) detectArgs_.Connection.Communication.Close();
            }

            return albatrosId;
        }

        private bool Forward(DetectDeviceArgs detectArgs_, ulong albatrosIdNum_, MbusValuesMap msbusValues_)
        {
            if (albatrosIdNum_ == 0)
            {
                throw new ArgumentException("AlbatrosId number must not be 0!", "albatrosIdNum_");
            }

            // An empty map is treated the same as a missing one.
            if (msbusValues_ == null || !(msbusValues_.Count > 0))
            {
                throw new ArgumentNullException("msbusValues_");
            }

            IDeviceComponent securityPlugin = null;
            // Plugins are checked in load order, and the first one that supports the id wins;
            // later plugins are not asked.
            foreach (var dp in _devicePlugins)
            {
                if (dp.IsDeviceSupported(albatrosIdNum_))
                {
                    securityPlugin = dp;
                    if( _log.IsInfoEnabled)
                    {
                        var aid = new AlbatrosId(albatrosIdNum_);
                        _log.InfoFormat("AlbatrosId {0}={1} wird vom Plugin '{2}' (Id={3}) unterstützt!",
                            aid.ToHexString(), aid.ToString(), securityPlugin.DeviceName, securityPlugin.Id);
                    }
                    // The plugin receives the open connection and the values already read.
                    var args = new NewDeviceCommandEventArgs(securityPlugin.Id, null, null, detectArgs_.Connection, msbusValues_);
                    EventManager.OpenDeviceMask(this, args);
                    // Result is taken from the event args right after the event is raised.
                    detectArgs_.Result = args.Result;
                    break;
                }
            }

            var forwarded = true;
            if (securityPlugin == null)
            {
                forwarded = false;
            }
            return forwarded;
        }

        private void ActionError(DetectDeviceArgs detectArgs_, Enum errEnum_)
        {
            // With a notification target, the error goes to the waiting thread as an ErrorEvent
            // carrying the code.
            if (detectArgs_.ActionNotification != null)
            {
                var err = new ErrorEvent(errEnum_);

                // create error event for waiting thread (protocol FSM)
                detectArgs_.ActionNotification.Error(this, err);
            }
            else
            {
                // Without a notification target, errEnum_ is not used: every error, including
                // NoAnswerFromDevice, shows the same fatal not-supported message.
                var devEx = new NotSupportedDeviceException();
                ShowMessage(devEx.MessageTextId, StatusLevel.Fatal);
            }
        }

        private void OnPluginLoaded(object sender_, IPlugin plugin_)
        {
            var device = plugin_ as DeviceComponent;
            // Only DeviceComponent plugins are kept, each one once; the list never shrinks.
            if (device != null && !_devicePlugins.Contains(device))
            {
                _devicePlugins.Add(device);
            }
        }

        #endregion
    }
}
