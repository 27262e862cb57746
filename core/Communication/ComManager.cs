/*
 * Keeps a process-wide registry of the serial ports the system reports, lets each session reserve
 * one port, and gives it an MbusProtocolAsync over an IrdaCommunication link. RefreshComPorts
 * reads port names through Utils, adds and removes entries in _comportDic, and raises
 * ComPortChanged for each change. A reservation maps a port name to a session Guid, and
 * _connectionDic maps that Guid to its open link. Settings per communication type arrive through
 * AddCommunicationSetting or the settings-update event. The first com-port setting names the
 * default port, and only IrdaSettings can open a link. Usual order: RequestComPort, optionally
 * ChangeSessionId, then ReleaseComPort.
 */
namespace Taldetec.Communication
{
    using Taldetec.Api.Common;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Core;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Threading;
    using Taldetec.Api.Tools;
    using Taldetec.Communication.ComPortIrda;
    using Taldetec.Communication.Events;
    using Taldetec.Protocol.Mbus;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Api.Threading;
    using Api.Common.Communication;

    /// <summary>
    /// Reached only through Inst, because the constructor is private.
    /// </summary>
    public class ComManager
    {
        #region Section: Variables
        /// <summary>
        /// Guards _comportDic, _connectionDic and the refresh flag. Whenever both locks are held,
        /// this one is taken first, as in AddCommunicationSetting, so the two locks are always
        /// acquired in one order.
        /// </summary>
        private static readonly object _lockObject = new object();
        /// <summary>
        /// Guards _comSettings only. GetDefaultComPort and GetComSettings take it themselves, so
        /// they work with or without _lockObject held.
        /// </summary>
        private static readonly object _lockComPortSettings = new object();

        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ComManager));

        //--- Dictionaries ---
        private bool _isComPortUpdating = false;
        /// <summary>
        /// Starts true, so the first RefreshComPorts sends the default-port event. It is set again
        /// whenever settings change and cleared once RefreshComPorts has sent that event.
        /// </summary>
        private bool _settingsChanged = true;

        /// <summary>
        /// Maps a port name to its reserving session, where Guid.Empty marks a free port. Keys are
        /// the names Utils reports, compared case-sensitively by the dictionary.
        /// </summary>
        private Dictionary<string, Guid> _comportDic = new Dictionary<string, Guid>();
        /// <summary>
        /// Maps a session to its open link. Entries are added by CreateMbusConnection and removed
        /// by the private ReleaseComPort.
        /// </summary>
        private Dictionary<Guid, MbusProtocolAsync> _connectionDic = new Dictionary<Guid, MbusProtocolAsync>();
        /// <summary>
        /// Holds one settings object per communication type; a new setting for a type replaces the
        /// old one.
        /// </summary>
        private Dictionary<CommunicationType.EType, CommunicationSettings> _comSettings = new Dictionary<CommunicationType.EType, CommunicationSettings>();

        /// <summary>
        /// Lazy builds the instance on the first read of Inst, and its default mode makes that
        /// creation thread-safe.
        /// </summary>
        private static readonly Lazy<ComManager> _singleton = new Lazy<ComManager>(() => new ComManager());

        #endregion Section: Variables

        #region Section: Init
        private ComManager()
        {
            _log.Debug("Instance created.");
            // Because the instance is a singleton, this subscription is made once, and each
            // settings update then triggers a refresh and a fresh default-port event.
            EventManager.UpdateCommunicationSettings += new EventHandler<CommunicationSettingsEventArgs>(OnEventManager_UpdateCommunicationSettings);
        }

        private void OnEventManager_UpdateCommunicationSettings(object sender_, CommunicationSettingsEventArgs evArgs_)
        {
            // Forces RefreshComPorts to send the default-port event even when the port list itself
            // did not change.
            _settingsChanged = true;
            RefreshComPorts();
        }

        public void AddCommunicationSetting(CommunicationSettings settings_)
        {
            // Null or empty settings are ignored, so they never overwrite a stored setting for
            // their type.
            if (settings_ == null || settings_.Count <= 0)
            {
                return;
            }

            // Takes both locks in the fixed order. RefreshComPorts below re-enters _lockObject on
            // the same thread, which a C# lock allows.
            lock (_lockObject)
            lock (_lockComPortSettings)
            {
                _comSettings[settings_.CommunicationType] = settings_;
                if (settings_.CommunicationType == CommunicationType.EType.IrDaUsb // Krücke :-(
                    || settings_.CommunicationType == CommunicationType.EType.Uart)
                {
                    // Only com-port settings carry a port name, so only they can change the
                    // default port or port validity and need a refresh.
                    ComPortSettingsBase cps = settings_ as ComPortSettingsBase;
                    if (cps != null)
                    {
                        _settingsChanged = true;
                        RefreshComPorts();
                    }
                }
            }
        }

        #endregion Section: Init

        #region Section: Properties

        public static ComManager Inst
        {
            get { return _singleton.Value; }
        }

        internal event EventHandler<ComPortChangedEvArgs> InternalComPortChanged;

        /// <summary>
        /// A new subscriber is first invoked once for every known port, so it starts with the full
        /// current state before live changes arrive.
        /// </summary>
        public event EventHandler<ComPortChangedEvArgs> ComPortChanged
        {
            add
            {
                // The snapshot is built under _lockObject, but the replay to the new handler runs
                // after that lock is released.
                IList<ComPortChangedEvArgs> ports = GetAllComPortsAsEvent();

                foreach (ComPortChangedEvArgs port in ports)
                {
                    value.Invoke(this, port);
                }

                InternalComPortChanged += value;

                var handlers = InternalComPortChanged;
                if (_log.IsDebugEnabled && handlers != null)
                {
                    Delegate[] invocationList = handlers.GetInvocationList();
                    _log.DebugFormat("Event ComPortChanged: add '{0}', numports=#{1}, events=#{2}", value.Method.ToString(), ports.Count, invocationList.Length);
                }
            }
            remove
            {
                if (InternalComPortChanged == null)
                {
                    return;
                }

                InternalComPortChanged -= value;
                var handlers = InternalComPortChanged;
                if (_log.IsDebugEnabled && handlers != null)
                {
                    Delegate[] invocationList = handlers.GetInvocationList();
                    IList<ComPortChangedEvArgs> ports = GetAllComPortsAsEvent();
                    _log.DebugFormat("Event ComPortChanged: remove '{0}', numports=#{1}, events=#{2}", value.Method.ToString(), ports.Count, invocationList.Length);
                }
            }
        }

        private IList<ComPortChangedEvArgs> GetAllComPortsAsEvent()
        {
            lock (_lockObject)
            {
                var evArgs = new List<ComPortChangedEvArgs>();
                foreach (string port in _comportDic.Keys)
                {
                    evArgs.Add(GetEventArgs(port));
                }

                // OrderBy on a negated flag puts true values first, because false sorts before
                // true. The default port leads, then usable ports, then the rest by name via
                // StringTrailingNumbersComparer. Example: default COM5 (unusable), usable COM1 and
                // unusable COM2 come out as COM5, COM1, COM2.
                evArgs = evArgs
                            .OrderBy(port_ => !IsDefaultComPort(port_.Name))
                            .ThenBy(port_ => !port_.IsPortUsable)
                            .ThenBy(port_ => port_.Name, new StringTrailingNumbersComparer(true))
                    .ToList();

                return evArgs;
            }
        }

        #endregion Section: Properties

        #region Section: Public functions

        /// <summary>
        /// Returns first free com port.
        /// </summary>
        /// <param name="requestingSessionId_"></param>
        /// <param name="actionNotification_"></param>
        /// <param name="comPortName_"></param>
        /// <returns>Returns request com port or next free com port.</returns>
        public MbusProtocolAsync RequestComPort(Guid requestingSessionId_, IActionNotification actionNotification_, string comPortName_ = null)
        {
            MbusProtocolAsync connection = null;

            try
            {
                // Refreshing first means a port added or removed since the last call is reflected
                // in _comportDic before reserving.
                RefreshComPorts();

                // The default-name lookup, the reservation and the event all run under
                // _lockObject, so no other thread can reserve the same port in between; event
                // handlers also run while it is held.
                lock (_lockObject)
                {
                    // With no name given, the configured default port is used. If none is
                    // configured, the call fails with TaldetecCommunicationNotSetException.
                    if (string.IsNullOrWhiteSpace(comPortName_))
                    {
                        comPortName_ = GetDefaultComPort();
                        if (string.IsNullOrWhiteSpace(comPortName_))
                        {
                            _log.Info("Name des konfigurierten ComPorts kann nicht ermittelt werden!");
                            throw new TaldetecCommunicationNotSetException();
                        }
                    }

                    // return existing connection
                    connection = ReserveComPort(comPortName_, requestingSessionId_);

                    // informiere bie erfolgter Anforderung auch über diese
                    SendMessage(GetEventArgs(comPortName_));
                }
            }
            catch (TaldetecCommunicationNotSetException ex)
            {
                _log.Debug("ComPort nicht gesetzt", ex);
                // With a notifier, the error is reported through it and the method returns null.
                // Without one, ActionError returns false and the exception is rethrown unchanged.
                // Every catch below follows this pattern.
                var handled = ActionError(actionNotification_, Errors.ConnectionNotAvailable);
                if (!handled)
                {
                    throw;
                }
            }
            catch (TaldetecNoAnswerFromDeviceException ex) // Wecksequenz -> hier abfangen weil zu viele Existenzen benötigt.
            {
                _log.Debug("Gerät antwortet nicht (Wecksequenz)", ex);
                var handled = ActionError(actionNotification_, Errors.NoAnswerFromDevice);
                if (!handled)
                {
                    throw;
                }
            }
            catch (TaldetecCommunicationBlockedException ex)
            {
                // This is raised by GetIrdaCommunication when Init fails, and it is reported with
                // the same code as an unset port.
                _log.Debug("ComPort ist blockiert", ex);
                var handled = ActionError(actionNotification_, Errors.ConnectionNotAvailable);
                if (!handled)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a duplicate session key in CreateMbusConnection, is
                // logged as an error and reported as the exception itself.
                _log.Error("Fehler bei Abfrage des ComPort", ex);
                var handled = ActionError(actionNotification_, ex);
                if (!handled)
                {
                    throw;
                }
            }

            // Null when an error was handled, or when ReserveComPort reserved nothing, for example
            // because another session holds the port.
            return connection;
        }

        /// <summary>
        /// Changes the session id for a previously provided connection.
        /// </summary>
        /// <param name="connection_">Connection object to change.</param>
        /// <param name="newSessionId_">New session id to assign.</param>
        /// <returns>Whether successful.</returns>
        public bool ChangeSessionId(MbusProtocolAsync connection_, Guid newSessionId_)
        {
            if (connection_ == null)
            {
                throw new ArgumentNullException("connection_");
            }

            ComPortChangedEvArgs ev;
            lock (_lockObject)
            {
                // Get previous session id.
                var oldSessionId = _connectionDic.FirstOrDefault(kvp_ => (kvp_.Value == connection_)).Key;
                // Links are matched with ==. When none matches, FirstOrDefault yields a default
                // pair whose key is Guid.Empty, so Empty here means not found.
                if (oldSessionId == Guid.Empty)
                {
                    return false;
                }

                // Update connection.
                _connectionDic.Remove(oldSessionId);

                // Update port to session relation.
                var portName = _comportDic.FirstOrDefault(kvp_ => oldSessionId.Equals(kvp_.Value)).Key;
                // The port lookup likewise yields a default pair with a null key when no port is
                // reserved by the old session.
                if (string.IsNullOrEmpty(portName))
                {
                    return false;
                }

                // Add throws ArgumentException if newSessionId_ already owns a different link.
                _connectionDic.Add(newSessionId_, connection_);
                _comportDic[portName] = newSessionId_;
                ev = this.GetEventArgs(portName);
            }

            // Fire event once the lock is released, as in ReleaseComPort.
            SendMessage(ev);

            return true;
        }

        /// <summary>
        /// Returns whether the error was delivered; false tells RequestComPort to rethrow.
        /// </summary>
        private bool ActionError(IActionNotification actionNotification_, Errors errId_)
        {
            if (actionNotification_ == null)
            {
                return false;
            }

            ErrorEvent ev = new ErrorEvent(errId_);
            actionNotification_.Error(this, ev);
            return true;
        }

        /// <summary>
        /// Works like the code overload, but the ErrorEvent carries the exception itself.
        /// </summary>
        private bool ActionError(IActionNotification actionNotification_, Exception ex_)
        {
            if (actionNotification_ == null)
            {
                return false;
            }

            ErrorEvent ev = new ErrorEvent(ex_);
            actionNotification_.Error(this, ev);
            return true;
        }

        /// <summary>
        /// Fills a com port changed event argument element.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        /// <returns>com port changed event argument element</returns>
        private ComPortChangedEvArgs GetEventArgs(string comPortName_)
        {
            ComPortChangedEvArgs e;
            // Callers hold _lockObject. For a port missing from _comportDic, validity and presence
            // are reported as false without asking the system, both ids are Guid.Empty, and only
            // the default flag is computed.
            if (_comportDic.ContainsKey(comPortName_))
            {
                Guid guid = _comportDic[comPortName_];
                e = new ComPortChangedEvArgs(comPortName_,
                      IsComPortValid(comPortName_), IsComPortKnown(comPortName_), IsDefaultComPort(comPortName_),
                      guid, GetConnectionId(guid));
            }
            else
            {
                e = new ComPortChangedEvArgs(comPortName_, false, false, IsDefaultComPort(comPortName_), Guid.Empty, Guid.Empty);
            }
            return e;
        }

        /// <summary>
        /// Validates a com port if it has relevant settings too.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        /// <returns>com port is valid in all aspects.</returns>
        private bool IsComPortValid(string comPortName_)
        {
            // Only an IrdaSettings whose PortName matches ignoring case counts, so a port with
            // only another settings type is never valid. The presence check runs only when such
            // settings exist.
            CommunicationSettings settings = this.GetComSettings(comPortName_);
            bool isPortValid = settings != null;
            if (isPortValid)
            {
                isPortValid = IsComPortKnown(comPortName_);
            }
            return isPortValid;
        }

        private static bool IsComPortKnown(string comPortName_)
        {
            // Asks the system through Utils on each call, so the answer reflects current hardware,
            // not _comportDic.
            bool val = Utils.IsComPortPresent(comPortName_);
            return val;
        }

        /// <summary>
        /// Determine whether the given com port is the default one.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        /// <returns>true when default com port</returns>
        private bool IsDefaultComPort(string comPortName_)
        {
            // Both sides are trimmed and lowercased before comparing. Example: "  COM3 " becomes
            // "com3" and matches a configured "Com3".
            if (comPortName_ == null)
            {
                comPortName_ = string.Empty;
            }
            else
            {
                comPortName_ = comPortName_.Trim().ToLowerInvariant();
            }

            string name = GetDefaultComPort().ToLowerInvariant();
            if (string.Equals(name, comPortName_))
            {
                return true;
            }
            return false;
        }

        #endregion Section: Public functions

        #region Section: Private
        private string GetDefaultComPort()
        {
            string name = string.Empty;

            lock (_lockComPortSettings)
            {
                // The first ComPortSettingsBase with a non-null PortName in the dictionary's
                // enumeration order wins; with none, the result is empty. The name is trimmed
                // here.
                foreach (KeyValuePair<CommunicationType.EType, CommunicationSettings> type in _comSettings)
                {
                    ComPortSettingsBase xx = type.Value as ComPortSettingsBase;
                    if (xx != null && xx.PortName != null)
                    {
                        name = xx.PortName.Trim();
                        break;
                    }
                }
            }
            return name;
        }

        private CommunicationSettings GetComSettings(string comPortName_)
        {
            CommunicationSettings comSettings = null;
            // Lowercasing throws NullReferenceException for a null name, so callers must pass one.
            comPortName_ = comPortName_.ToLowerInvariant();

            lock (_lockComPortSettings)
            {
                foreach (KeyValuePair<CommunicationType.EType, CommunicationSettings> type in _comSettings)
                {
                    // Only IrdaSettings are considered, and PortName is compared ignoring case but
                    // without trimming, unlike in GetDefaultComPort.
                    IrdaSettings xx = type.Value as IrdaSettings;
                    if (xx != null && xx.PortName != null && string.Equals(xx.PortName.ToLowerInvariant(), comPortName_))
                    {
                        comSettings = xx;
                        break;
                    }
                }
            }
            return comSettings;
        }

        /// <summary>
        /// Updates a previously registered comm port.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        /// <param name="requestingSessionId_">id of new requesting session</param>
        /// <returns>Returns the registered connection if already registered. Newly created otherwise.</returns>
        private MbusProtocolAsync ReserveComPort(string comPortName_, Guid requestingSessionId_)
        {
            // An empty session id cannot own a port, because Guid.Empty is the marker for a free
            // one.
            if (requestingSessionId_.Equals(Guid.Empty))
            {
                return null;
            }
            // Only ports already registered by a refresh can be reserved.
            if (!_comportDic.ContainsKey(comPortName_))
            {
                return null;
            }

            MbusProtocolAsync connection = null;
            // The same session asking again gets its existing link. If that link is gone, the port
            // is freed so a new link is created below.
            if (_comportDic[comPortName_].Equals(requestingSessionId_))
            {
                if (!_connectionDic.TryGetValue(requestingSessionId_, out connection))
                {
                    _comportDic[comPortName_] = Guid.Empty;
                }
            }

            // Reached only for a free port; a port held by another session skips this block and
            // null is returned.
            if (connection == null && _comportDic[comPortName_].Equals(Guid.Empty))
            {
                bool created = false;
                // Without matching IrdaSettings nothing is created, the port stays free, and null
                // is returned.
                IrdaSettings comSettings = GetComSettings(comPortName_) as IrdaSettings;

                if (comSettings != null)
                {
                    // May throw TaldetecCommunicationBlockedException from Init. In that case the
                    // port stays free.
                    created = this.CreateMbusConnection(comSettings, requestingSessionId_);
                }

                if (created)
                {
                    // The port is marked only after CreateMbusConnection stored the link under
                    // this session, so the following lookup finds it.
                    _comportDic[comPortName_] = requestingSessionId_;
                    connection = _connectionDic[requestingSessionId_];
                }
            }
            return connection;
        }

        /// <summary>
        /// Adds a previously unknown com port.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        /// <param name="ownerGuid_">owner unique id</param>
        private void AddComPort(string comPortName_, Guid ownerGuid_)
        {
            // Add throws on a name already present; RefreshComPortsInternal checks ContainsKey
            // before calling.
            _comportDic.Add(comPortName_, ownerGuid_);

            // in the call from RefreshComPortsInternal(), the connection if no longer present
            MbusProtocolAsync protocol = null;
            Guid connectionId = Guid.Empty;
            // The link is looked up only to report its id; without one, the event carries
            // Guid.Empty.
            if (_connectionDic.ContainsKey(ownerGuid_))
            {
                protocol = _connectionDic[ownerGuid_];
                var c = protocol.Communication as Taldetec.Api.Common.Communication.ComportCommunicationBase;
                if (c != null)
                {
                    connectionId = c.GetConnectionId();
                }
            }

            ComPortChangedEvArgs ev = new ComPortChangedEvArgs(comPortName_,
                                                               IsComPortValid(comPortName_),
                                                               IsComPortKnown(comPortName_),
                                                               IsDefaultComPort(comPortName_),
                                                               ownerGuid_,
                                                               connectionId);

            // Raised while the caller still holds _lockObject.
            SendMessage(ev);
        }

        /// <summary>
        /// Removes an existing com port.
        /// </summary>
        /// <param name="requestingSessionId_">unique owner id</param>
        public void ReleaseComPort(Guid requestingSessionId_)
        {
            try
            {
                // Errors are logged and swallowed, so a release never throws to the caller. The
                // port-changed event goes out once the lock is released: its handlers invoke the GUI
                // thread, which may be waiting for this lock.
                var events = new List<ComPortChangedEvArgs>();
                lock (_lockObject) { ReleaseComPort(requestingSessionId_, events); }
                events.ForEach(SendMessage);
            }
            catch (Exception ex)
            {
                _log.Error("Error releasing ComPort", ex);
            }
        }

        /// <summary>
        /// Closes and disposes the session's link, then frees its port. Returns the closed link's
        /// id, or Guid.Empty. The port-changed event is added to events_, if given. Callers must hold
        /// _lockObject.
        /// </summary>
        private Guid ReleaseComPort(Guid requestingSessionId_, List<ComPortChangedEvArgs> events_)
        {
            Guid connId = Guid.Empty;
            string portName;

            // The link id is read before Close and Dispose so the event can still report it. The
            // session entry is removed even when the link is null or not a
            // ComportCommunicationBase.
            if (_connectionDic.ContainsKey(requestingSessionId_))
            {
                MbusProtocolAsync protocol = _connectionDic[requestingSessionId_];
                if (protocol != null && protocol.Communication != null)
                {
                    var c = protocol.Communication as Taldetec.Api.Common.Communication.ComportCommunicationBase;
                    if (c != null)
                    {
                        connId = c.GetConnectionId();
                        c.Close();
                        c.Dispose();
                    }
                }
                _connectionDic.Remove(requestingSessionId_);
            }

            // Null when the session reserves no port; in that case no event is queued.
            portName = GetComPortNameByReservedSession(requestingSessionId_);
            if (!string.IsNullOrEmpty(portName))
            {
                // The port stays registered but becomes free for the next RequestComPort.
                _comportDic[portName] = Guid.Empty;

                // RemoveComPort passes null because it sends its own event after removing the
                // port.
                if (events_ != null)
                {
                    ComPortChangedEvArgs ev = new ComPortChangedEvArgs(portName,
                                                       IsComPortValid(portName),
                                                       IsComPortKnown(portName),
                                                       IsDefaultComPort(portName),
                                                       Guid.Empty,
                                                       connId);

                    events_.Add(ev);
                }
            }

            return connId;
        }

        private Guid GetConnectionId(Guid sessionId_)
        {
            // Stays Guid.Empty when the session has no link or its link is not a
            // ComportCommunicationBase.
            var id = Guid.Empty;
            if (_connectionDic.ContainsKey(sessionId_))
            {
                MbusProtocolAsync protocol = _connectionDic[sessionId_];
                if (protocol != null && protocol.Communication != null)
                {
                    var c = protocol.Communication as Taldetec.Api.Common.Communication.ComportCommunicationBase;
                    if (c != null)
                    {
                        id = c.GetConnectionId();
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Determines the com port for a given unique requesting session id.
        /// </summary>
        /// <param name="sessionId_">unqiue requesting session id, which requested a com port</param>
        /// <returns>empty com port name or com port name for the given unique session id.</returns>
        private string GetComPortNameByReservedSession(Guid sessionId_)
        {
            string name = string.Empty;

            // When no port matches, FirstOrDefault returns a default pair, so the result is null
            // rather than empty. With several matches, the first in enumeration order is used.
            name = _comportDic.FirstOrDefault(x_ => x_.Value == sessionId_).Key;

            return name;
        }

        /// <summary>
        /// Removes a com port which is unknown to the PC.
        /// </summary>
        /// <param name="comPortName_">name of com port</param>
        private void RemoveComPort(string comPortName_)
        {
            if (!string.IsNullOrEmpty(comPortName_) && _comportDic.ContainsKey(comPortName_))
            {
                // Closes the owner's link first and keeps the closed link's id for the event
                // below.
                var connId = ReleaseComPort(_comportDic[comPortName_], null);

                _comportDic.Remove(comPortName_);

                // Presence is asked again after removal, so the event reports the port as the
                // system now sees it.
                ComPortChangedEvArgs ev = new ComPortChangedEvArgs(comPortName_,
                                                                  IsComPortValid(comPortName_),
                                                                  IsComPortKnown(comPortName_),
                                                                  IsDefaultComPort(comPortName_),
                                                                  Guid.Empty,
                                                                  connId);

                SendMessage(ev);
            }
        }

        /// <summary>
        /// Refreshes the list of known com ports.
        /// </summary>
        public void RefreshComPorts()
        {
            lock (_lockObject)
            {
                List <string> oldComPorts;
                List<string> comPorts = RefreshComPortsInternal(out oldComPorts);
                // A null result means a refresh is already running on this thread, so the nested
                // call does nothing.
                if (comPorts == null || oldComPorts == null)
                {
                    return;
                }

                string defaultPortName = GetDefaultComPort();
                // The default-port event is sent when a configured default is absent from both the
                // new and the old lists, and then on every refresh while it stays absent. It is
                // also sent once after a settings change. Contains is case-sensitive here.
                // Example: default COM7 with ports COM1 and COM3 yields an event for COM7.
                if (((defaultPortName != string.Empty) && !comPorts.Contains(defaultPortName) && !oldComPorts.Contains(defaultPortName)) || _settingsChanged)
                {
                    _settingsChanged = false;
                    bool isPortValid = IsComPortValid(defaultPortName);
                    bool isPortKnown = IsComPortKnown(defaultPortName);
                    bool isCurrentDefault = IsDefaultComPort(defaultPortName);

                    // No session or connection id is passed, so both default to Guid.Empty even if
                    // the port is reserved.
                    ComPortChangedEvArgs ev = new ComPortChangedEvArgs(defaultPortName, isPortValid, isPortKnown, isCurrentDefault);
                    SendMessage(ev);
                }
            }
        }

        private List<string> RefreshComPortsInternal(out List<string> oldComPorts_)
        {
            oldComPorts_ = null;

            // re-entrant blocker
            if (_isComPortUpdating)
            {
                // A C# lock is re-entrant on the same thread, so this flag, not the lock, stops a
                // ComPortChanged handler from starting a nested refresh.
                return null;
            }
            _isComPortUpdating = true;

            List<string> comPorts = null;

            try
            {
                comPorts = Utils.GetKnownComPortNames();
                // The snapshot is taken before adding, so ports added below are not treated as
                // old. Iterating a copy also lets RemoveComPort change _comportDic inside the
                // loop.
                oldComPorts_ = _comportDic.Keys.ToList();

                // add new com ports
                foreach (string port in comPorts)
                {
                    if (!(_comportDic.ContainsKey(port)))
                    {
                        // add "new" port
                        this.AddComPort(port, Guid.Empty);
                    }
                }

                //remove obsolete com ports
                foreach (string port in oldComPorts_)
                {
                    // Ports gone from the system are removed, closing any link a session held on
                    // them.
                    if (!comPorts.Contains(port))
                    {
                        // remove obsolete port
                        this.RemoveComPort(port);
                    }
                }
            }
            finally
            {
                // Cleared in finally so that an exception from Utils or a handler does not block
                // later refreshes.
                _isComPortUpdating = false;
            }

            return comPorts;
        }

        private void SendMessage(ComPortChangedEvArgs evArgs_)
        {
            // The delegate is copied so a concurrent unsubscribe cannot null it between the check
            // and the call. Handlers run synchronously on the calling thread.
            var ev = this.InternalComPortChanged;
            if (ev != null)
            {
                ev(this, evArgs_);
            }
            else
            {
                _log.Debug("Nobody registered to the ComPortChanged-Event!");
            }
        }

        #region Section: private functions
        private bool CreateMbusConnection(IrdaSettings settings_, Guid sessionId_)
        {
            bool created = false;
            // Exceptions from GetIrdaCommunication propagate before anything is stored in
            // _connectionDic.
            IrdaCommunication irdaCommunication = GetIrdaCommunication(settings_);

            created = irdaCommunication != null;
            if (created)
            {
                MbusProtocolAsync connection = new MbusProtocolAsync();
                connection.Communication = irdaCommunication;
                // Add throws ArgumentException when the session already has a link, for example
                // one on another port.
                _connectionDic.Add(sessionId_, connection);
            }

            return created;
        }

        private IrdaCommunication GetIrdaCommunication(IrdaSettings settings_)
        {
            IrdaCommunication irdaCommunication = null;

            IrdaSetup irdaSetup = new IrdaSetup();
            irdaSetup.Settings = settings_;

            // An invalid setup yields null without throwing, which ReserveComPort treats as not
            // created.
            if (irdaSetup.Valid)
            {
                irdaCommunication = new IrdaCommunication(irdaSetup);
                try
                {
                    // A false Init becomes TaldetecCommunicationBlockedException, and the catch
                    // disposes the link before rethrowing to the caller.
                    if (!irdaCommunication.Init())
                    {
                        throw new TaldetecCommunicationBlockedException();
                    }
                }
                catch (TaldetecCommunicationBlockedException ex)
                {
                    _log.Debug("Initialisierung IrdaCommunicaton", ex);
                    irdaCommunication.Dispose();
                    irdaCommunication = null;
                    throw;
                }
            }
            return irdaCommunication;
        }
        #endregion Section: private functions
        #endregion Section: Private

        #region Section: Flags
        /// <summary>
        /// The members are bit values, so they can be combined with |.
        /// </summary>
        [Flags]
        protected enum EInitFlags
        {
            None = 0x00,
            SendAppReset = 0x01,
        }
        #endregion Section: Flags

        #region Section: Error
        /// <summary>
        /// These are the codes carried by ErrorEvent. RequestComPort reports both an unset and a
        /// blocked port as ConnectionNotAvailable.
        /// </summary>
        private enum Errors
        {
            None = 0x00,
            NoAnswerFromDevice = 81,
            ConnectionNotAvailable = 555,
        }
        #endregion Section: Error
    }
}
