/*
 * Loads device communication settings, builds communication channels from them, hands a channel to
 * a plugin on request and turns the channels' usage changes into events. InitInstance fills
 * CommSettings, whose constructor loads the settings through FrameworkManager and subscribes to
 * EventManager.UpdateCommunicationSettings. It then builds CommChannels from those settings and
 * subscribes its own handler after the list's handler, so on an update the settings are refilled
 * before the channels are rebuilt. ChannelRequest looks up a setting by plugin id and type, finds
 * a channel matching it and subscribes to that channel's usage event. Each usage change updates
 * _channelsInUse, from which the per-channel, batch and any-in-use events are raised.
 */
namespace Taldetec.Communication
{
    using Api;
    using Api.Common.Communication;
    using Api.Common.Communication.BusinessObjects;
    using Api.Common.Events;
    using Api.Logging;
    using Communication.ComPort;
    using Communication.ComPortIrda;
    using Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class ChannelManager : Api.Singleton<ChannelManager>, Api.ISingletonInit
    {
        /// <summary>
        /// Static so the nested list classes can use it as well.
        /// </summary>
        private static readonly ILogger _logStatic = LoggerFactory.Inst.GetLogger(typeof(ChannelManager));
        /// <summary>
        /// Maps each channel that has reported a usage change to the IsInUse value last handed out
        /// in a batch event. Comparing a channel's current IsInUse with this value is how changes
        /// are detected.
        /// </summary>
        private readonly Dictionary<Api.Common.Communication.CommunicationChannel, bool> _channelsInUse =
            new Dictionary<Api.Common.Communication.CommunicationChannel, bool>();

        /// <summary>
        /// Any-in-use state last reported through AllChannelsUsageChanged; it starts false, so the
        /// first event fires only once some channel is in use.
        /// </summary>
        private bool _oldAnyChannelInUse;

        public event ChannelHandler ChannelUsageChanged;

        public event AllChannelsUsageChangedHandler AllChannelsUsageChanged;

        public event ChannelsUsageChangedHandler ChannelsUsageChanged;

        private void OnChannelUsageChanged(CommunicationChannel channel_)
        {
            if (channel_ == null)
            {
                return;
            }
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list, even if a subscriber leaves in between.
            ChannelHandler eventHandler = ChannelUsageChanged;
            if (eventHandler != null)
                eventHandler(this, channel_);
        }

        private void OnAllChannelsUsageChanged(bool isAnyChannelInUse_)
        {
            AllChannelsUsageChangedHandler eventHandler = AllChannelsUsageChanged;
            if (eventHandler != null)
                eventHandler(this, isAnyChannelInUse_);
        }

        /// <summary>
        /// GetChannelsWithChangedUsage also writes the current states back into _channelsInUse, so
        /// each change is reported once; when nothing changed it yields null and the batch event is
        /// skipped.
        /// </summary>
        private void OnChannelsUsageChanged()
        {
            List<CommunicationChannel> changedChannels;
            GetChannelsWithChangedUsage(out changedChannels);

            ChannelsUsageChangedHandler eventHandler = ChannelsUsageChanged;
            if (eventHandler != null && changedChannels != null)
                eventHandler(this, changedChannels);

            // The stored flag and the live result are both bools, so when they differ, negating
            // the stored flag makes it equal to the live state. Example: stored false, one channel
            // now in use, so the flag becomes true and true is reported.
            if (this._oldAnyChannelInUse != IsAnyChannelInUse())
            {
                this._oldAnyChannelInUse = !this._oldAnyChannelInUse;
                OnAllChannelsUsageChanged(this._oldAnyChannelInUse);
            }
        }

        /// <summary>
        /// Holds the current communication settings, wrapped from DeviceCommunicationSetting
        /// objects and refilled whenever EventManager raises a settings update.
        /// </summary>
        private sealed class CommunicationSettingsList : List<CommunicationSetting>
        {
            internal CommunicationSettingsList()
            {
                CreateSettings();
                RegisterEventHandler();
            }

            /// <summary>
            /// Registered after CreateSettings, so the first fill happens once, directly, and later
            /// fills come from the event.
            /// </summary>
            private void RegisterEventHandler() => EventManager.UpdateCommunicationSettings += CommunicationSettingsUpdated;

            private void CreateSettings()
            {
                IList<DeviceCommunicationSetting> comSettings = FrameworkManager.Inst.GetAllCommunicationSettings();

                FrameworkManager.Inst.LoadAllCommunicationSettings(comSettings);
                // Uses the same handler as the update event, so the first fill and later fills
                // follow one path.
                CommunicationSettingsUpdated(this, new CommunicationSettingsEventArgs(comSettings));
            }

            private void CommunicationSettingsUpdated(object sender_, CommunicationSettingsEventArgs evArgs_)
            {
                // The whole list is replaced on each update; null Settings leave the list empty,
                // because AddRange returns early.
                Clear();
                AddRange(evArgs_.Settings);
            }

            /// <summary>
            /// Hides List.AddRange to accept device settings, wrapping each one in a
            /// CommunicationSetting and skipping null entries.
            /// </summary>
            private new void AddRange(IEnumerable<DeviceCommunicationSetting> collection_)
            {
                if (collection_ == null)
                {
                    return;
                }

                var enumerator_ = collection_.GetEnumerator();
                while (enumerator_.MoveNext())
                {
                    if (enumerator_.Current == null)
                    {
                        continue;
                    }

                    Add(new CommunicationSetting(enumerator_.Current));
                }

                enumerator_.Dispose();
            }

            /// <summary>
            /// Returns the first setting matching both the plugin id and the type. If none matches,
            /// it falls back to the first non-null setting of any plugin and type, so it returns
            /// null only when the list holds no non-null setting. Example: a request for plugin 7
            /// and IrDA, with only a plugin 3 RS485 setting present, returns that RS485 setting.
            /// </summary>
            internal CommunicationSetting Get(int pluginId_, CommunicationType.EType cType_)
            {
                CommunicationSetting commSetting = null;
                Enumerator enumerator_ = GetEnumerator();

                // find the communication setting.
                while (enumerator_.MoveNext())
                {
                    if (enumerator_.Current == null)
                    {
                        continue;
                    }

                    if (enumerator_.Current.PluginId != pluginId_ || enumerator_.Current.ComType != cType_)
                    {
                        continue;
                    }

                    commSetting = enumerator_.Current;
                    if (commSetting != null)
                    {
                        break;
                    }
                }
                enumerator_.Dispose();
                if (commSetting == null)
                {
                    enumerator_ = GetEnumerator();
                    while (enumerator_.MoveNext())
                    {
                        commSetting = enumerator_.Current;
                        if (commSetting != null)
                        {
                            break;
                        }
                    }
                    enumerator_.Dispose();
                }

                return commSetting;
            }
        }

        #region Internal classes

        /// <summary>
        /// Holds the channels built from the settings; each channel owns the ComPortSettings or
        /// IrdaSettings created for it.
        /// </summary>
        private sealed class CommunicationChannelList : List<CommunicationChannel>
        {
            public void Refresh(ICollection<CommunicationSetting> comSettings_)
            {
                // Null or empty input leaves the existing channels untouched instead of clearing
                // them.
                if (comSettings_ == null || comSettings_.Count == 0)
                {
                    return;
                }

                Clear();
                var generalSetting = new Dictionary<string, string>();


                var settings = new Dictionary<string, string>();

                foreach (CommunicationSetting currentSettings in comSettings_)
                {
                    // The first setting with no empty value becomes the general setting. Any
                    // setting that has an empty value is replaced by that general dictionary.
                    // Example: A {Port: COM1, Baud: 9600} followed by B {Port: "", Baud: 9600}
                    // gives B the same dictionary object as A. If B came first, it would get the
                    // empty dictionary created above.
                    if (generalSetting.Count == 0 && !currentSettings.Settings.ContainsValue(string.Empty))
                    {
                        generalSetting = currentSettings.Settings;
                    }

                    settings = currentSettings.Settings.ContainsValue(string.Empty) ? generalSetting : currentSettings.Settings;

                    // This writes back into the CommunicationSetting object itself, so
                    // CommSettings afterwards holds the substituted values.
                    currentSettings.Settings = settings;
                    LoadCommunicationSetting(currentSettings);
                }

                // Dumps every managed channel and its key/value settings, only when debug logging
                // is on.
                if (_logStatic.IsDebugEnabled)
                {
                    _logStatic.Debug(string.Empty);
                    _logStatic.Debug(
                        "==== Verwaltete Kommunikationskanäle =================================");

                    foreach (var item in this)
                    {
                        _logStatic.DebugFormat("NEW: Channel-Type: {0}, Name: {1}", item.CType, item.Name);

                        foreach (var key in item.Settings.Keys)
                        {
                            _logStatic.DebugFormat("  > Channel-Setting: Key {0}, Value: '{1}'", key,
                                                               item.Settings.GetValue(key));
                        }
                    }

                    _logStatic.Debug(
                        "======================================================================");
                    _logStatic.Debug(string.Empty);
                }
            }

            /// <summary>
            /// Hides List.Contains with a structural comparison: the same type, the same number of
            /// keys, the same key set and matching values. An empty value in value_ matches any
            /// value. LoadCommunicationSetting uses it to avoid adding duplicate channels.
            /// </summary>
            private new bool Contains(CommunicationChannel value_)
            {
                bool contains = false;

                Enumerator enumerator_ = GetEnumerator();
                while (enumerator_.MoveNext())
                {
                    if (enumerator_.Current == null)
                    {
                        continue;
                    }

                    if (!AreSameChannelTypes(enumerator_.Current.CType, value_.CType))
                    {
                        continue;
                    }

                    // same channel type?
                    if (!AreSameCountOfSettings(enumerator_.Current, value_))
                    {
                        continue;
                    }

                    // same count of channel settings
                    if (!AreSameSettingsKeys(enumerator_.Current, value_))
                    {
                        continue;
                    }

                    // same setting keys
                    if (!AreSameSettingsValues(enumerator_.Current, value_))
                    {
                        continue;
                    }

                   // same setting key values
                    contains = true;
                    break;

                }
                enumerator_.Dispose();

                return contains;
            }

            private static bool AreSameChannelTypes(
                CommunicationType.EType current_, CommunicationType.EType other_)
            {
                return current_ == other_;
            }

            private static bool AreSameCountOfSettings(
                CommunicationChannel current_, CommunicationChannel other_)
            {
                return current_.Settings.Keys.Count == other_.Settings.Keys.Count;
            }

            private static bool AreSameSettingsKeys(
                CommunicationChannel current_, CommunicationChannel other_)
            {
                return current_.Settings.Keys.All(other_.Settings.ContainsKey);
            }

            private static bool AreSameSettingsValues(
                CommunicationChannel current_, CommunicationChannel other_)
            {
                foreach (string key in current_.Settings.Keys)
                {
                    string curValue = current_.Settings.GetValue(key);
                    string otherValue = other_.Settings.GetValue(key);

                    // Differing values count as a mismatch only when the other value is not empty,
                    // which makes an empty value a wildcard.
                    if (curValue != otherValue && otherValue != string.Empty)
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Builds and registers the settings like LoadCommunicationSetting, but returns the
            /// channel without adding it to the list or checking for duplicates; it returns null
            /// when the type yields no settings.
            /// </summary>
            private CommunicationChannel CreateCommunicationChannel(
                CommunicationSetting dbSetting_)
            {
                CommunicationChannel channel = null;
                var associatedSettings = CreateTypeDefinedSettings(dbSetting_);

                if (associatedSettings != null)
                {

                    ComManager.Inst.AddCommunicationSetting(associatedSettings);
                    channel = new CommunicationChannel(string.Empty, string.Empty, dbSetting_.ComType, associatedSettings);
                }

                return channel;
            }

            /// <summary>
            /// Registers the settings with ComManager and adds a channel for them to this list.
            /// </summary>
            private void LoadCommunicationSetting(CommunicationSetting dbSetting_)
            {

                CommunicationSettings associatedSettings = null;

                associatedSettings = CreateTypeDefinedSettings(dbSetting_);
                if (associatedSettings != null)
                {
                    // Registration with ComManager happens before the duplicate check, so settings
                    // are registered even when their channel is not added.
                    ComManager.Inst.AddCommunicationSetting(associatedSettings);
                    var channel = new CommunicationChannel(string.Empty, string.Empty, dbSetting_.ComType, associatedSettings);
                    if (!Contains(channel))
                    {
                        Add(channel);
                    }
                }
            }

            /// <summary>
            /// Only IrDA and RS485 produce settings; any other type yields null, and
            /// LoadCommunicationSetting then creates no channel for it.
            /// </summary>
            private CommunicationSettings CreateTypeDefinedSettings(CommunicationSetting dbSetting_)
            {
                CommunicationSettings settings;
                switch (dbSetting_.ComType)
                {
                    case CommunicationType.EType.IrDA:
                    case CommunicationType.EType.RS485:
                        settings = CreateComPortSettings(dbSetting_);
                        break;

                    default:
                        settings = null;
                        break;
                }

                return settings;
            }

            private CommunicationSettings CreateComPortSettings(CommunicationSetting dbSetting_)
            {
                if (dbSetting_ == null)
                {
                    throw new ArgumentNullException("dbSetting_");
                }

                if (dbSetting_.ComType != CommunicationType.EType.RS485 && dbSetting_.ComType != CommunicationType.EType.IrDA)
                {
                    return null;
                }

                // No settings means no channel, since the caller treats null as "nothing to
                // create".
                if (dbSetting_.Settings == null || dbSetting_.Settings.Count <= 0)
                {
                    return null;
                }

                CommunicationSettings comPortSettings;

                // RS485 maps to ComPortSettings; the only other type reaching here is IrDA, which
                // maps to IrdaSettings.
                if (dbSetting_.ComType == CommunicationType.EType.RS485)
                {
                    comPortSettings = new ComPortSettings();
                }
                else comPortSettings = new IrdaSettings();



                // If adding any key throws, the partly filled object is dropped and null is
                // returned, so no channel is built from incomplete settings.
                try
                {
                    foreach (var kvp in dbSetting_.Settings)
                    {
                        comPortSettings.Add(kvp.Key, kvp.Value);
                    }
                }
                catch
                {
                    comPortSettings = null;
                }

                return comPortSettings;
            }

            /// <summary>
            /// Returns the first channel of the same type whose settings contain every key of item_
            /// with an equal value. The channel may have extra keys, and unlike Contains there is
            /// no empty-value wildcard. Returns null when nothing matches.
            /// </summary>
            internal CommunicationChannel Find(CommunicationSetting item_)
            {
                CommunicationChannel foundChannel = null;
                Enumerator enumerator_ = GetEnumerator();
                while (enumerator_.MoveNext())
                {
                    if (enumerator_.Current == null)
                    {
                        continue;
                    }

                    if (!AreSameChannelTypes(enumerator_.Current.CType, item_.ComType))
                    {
                        continue;
                    }

                    if (!HasSettingsValues(item_, enumerator_.Current))
                    {
                        continue;
                    }

                    foundChannel = enumerator_.Current;
                    break;

                }
                enumerator_.Dispose();

                return foundChannel;
            }

            private static bool HasSettingsValues(
                CommunicationSetting item_, CommunicationChannel current_)
            {
                foreach (var item in item_.Settings)
                {
                    if (!current_.Settings.ContainsKey(item.Key))
                    {
                        return false;
                    }

                    if (!current_.Settings.GetValue(item.Key).Equals(item.Value))
                    {
                        return false;
                    }
                }

                return true;
            }
        }
        #endregion
        /// <summary>
        /// Both lists are null until InitInstance runs, so members that use them need InitInstance
        /// first.
        /// </summary>
        private ChannelManager.CommunicationSettingsList CommSettings
        {
            get;
            set;
        }

        private ChannelManager.CommunicationChannelList CommChannels
        {
            get;
            set;
        }

        public void InitInstance()
        {
            // Settings must exist before channels, because the refresh below reads CommSettings.
            CommSettings = new CommunicationSettingsList();
            CommChannels = new CommunicationChannelList();

            // Passing null event args is fine here, since the handler ignores its arguments.
            CommunicationSettingsChanged(this, null);

            RegisterEventHandler();
        }

        private void RegisterEventHandler() => EventManager.UpdateCommunicationSettings += CommunicationSettingsChanged;

        private void CommunicationSettingsChanged(object sender_, CommunicationSettingsEventArgs evArgs_)
        {
            // Rebuilds channels from CommSettings, which the list's own handler has already
            // refilled when this runs from the event.
            CommChannels.Refresh(CommSettings);
        }

        /// <summary>
        /// Returns null when no setting can be found or no channel matches it. Each call adds
        /// another subscription to the returned channel's usage event.
        /// </summary>
        public CommunicationChannel ChannelRequest(int pluginId_, CommunicationType.EType cType_)
        {
            CommunicationSetting commSetting = CommSettings.Get(pluginId_, cType_);
            if (commSetting == null)
            {
                return null;
            }

            CommunicationChannel channel = CommChannels.Find(commSetting);

            if (channel == null)
            {
                return null;
            }

            channel.ChannelUsageChanged += OnOneChannelUsageChanged;
            return channel;
        }

        /// <summary>
        /// Handles one channel's usage change: it copies the state to same-named tracked channels,
        /// records the channel, raises the per-channel event if needed, and always ends with the
        /// batch and any-in-use check, even for a null channel.
        /// </summary>
        private void OnOneChannelUsageChanged(object sender_, CommunicationChannel channel_)
        {
            if (channel_ != null)
            {
                if (channel_.Name != null)
                {
                    // Set all ChannelIsInUse of the same Name.
                    _channelsInUse.Keys.ToList().ForEach(ch_ =>
                    {
                        // Names are compared case-insensitively under the current culture. Only
                        // channels already present in _channelsInUse are updated, and the key list
                        // is a snapshot, not the live collection.
                        if (ch_ != channel_ && ch_.Name != null && ch_.Name.Equals(channel_.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            ch_.IsInUse = channel_.IsInUse;
                        }
                    });
                }

                // A channel seen for the first time is stored with the opposite of its state, so
                // it counts as changed. Example: a new channel with IsInUse true is stored as
                // false, so the per-channel event fires and the batch includes it.
                var usageDifferent = !channel_.IsInUse;

                if (!this._channelsInUse.ContainsKey(channel_))
                {
                    this._channelsInUse.Add(channel_, usageDifferent);
                }
                else
                {
                    // For a known channel the comparison is against the state last reported in a
                    // batch, not the state at the previous call.
                    usageDifferent = this._channelsInUse[channel_];
                }

                if (channel_.IsInUse != usageDifferent)
                {
                    OnChannelUsageChanged(channel_);
                }
            }
            OnChannelsUsageChanged();
        }

        /// <summary>
        /// Collects every tracked channel whose IsInUse differs from its stored value and stores
        /// the new value. Example: stored {A: false, B: true}, live {A: true, B: true} gives [A],
        /// and A is then stored as true. Yields null, not an empty list, when nothing changed.
        /// </summary>
        private void GetChannelsWithChangedUsage(out List<CommunicationChannel> channels_)
        {
            List<KeyValuePair<CommunicationChannel, bool>> changedEntries =
                this._channelsInUse.ToList().FindAll(ch_ => ch_.Key.IsInUse != ch_.Value);

            if (changedEntries.Count > 0)
            {
                channels_ = new List<CommunicationChannel>();

                foreach (KeyValuePair<CommunicationChannel, bool> channel in changedEntries)
                {
                    this._channelsInUse[channel.Key] = channel.Key.IsInUse;
                    channels_.Add(channel.Key);
                }
            }
            else
            {
                channels_ = null;
            }
        }

        /// <summary>
        /// Only channels that have reported a usage change are tracked, so a channel in use that
        /// never raised its event is not counted.
        /// </summary>
        public bool IsAnyChannelInUse() => this._channelsInUse.Any(entry_ => entry_.Key.IsInUse);

        /// <summary>
        /// Reads both lists, so it requires InitInstance to have run.
        /// </summary>
        public override string ToString() => 
            $"Channels={CommChannels.Count}, Settings={CommSettings.Count}, channelsInUse={this._channelsInUse.Count}";
    }
}
