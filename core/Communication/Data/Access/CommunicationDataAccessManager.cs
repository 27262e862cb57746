/*
 * Moves device communication settings between in-memory DeviceCommunicationSetting objects and a
 * connected store that works with CommDevice records. ConnectInterface must be given a store
 * before any load or save, since every load and save calls the store field without a null check.
 * Loading copies stored values only into keys a setting already holds. Saving first deletes the
 * stored records of every listed device, then writes one hardware communication per setting.
 */
namespace Taldetec.Communication.Data.Access
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Taldetec.Api;
    using Taldetec.Api.Common.Communication;
    using Taldetec.Api.Common.Communication.BusinessObjects;
    using static Taldetec.Api.Common.Communication.CommunicationType;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Logging;

    public class CommunicationDataAccessManager : Singleton<CommunicationDataAccessManager>, ISingletonInit, ICommunicationData, IArchitecture
    {
        private ICommunicationDataStore _communicationDataStoreInterface;

        public CommunicationDataAccessManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        public void InitInstance()
        {
            // Do any initialization (of class level variables) here
        }

        void ISingletonInit.InitInstance()
        {
        }

        // Interface functions

        public void ConnectInterface(ICommunicationDataStore component_)
        {
            // A null component is ignored, so a store connected earlier stays in place.
            if ((component_ != null))
            {
                try
                {
                    _communicationDataStoreInterface = component_;
                }
                catch (Exception)
                {
                    _communicationDataStoreInterface = null;
                }
            }
        }

        public string SelfTestErrMsg { get; private set; }

        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;

            // The test only checks that a store is connected; it never calls the store, and the
            // message is only ever reset to empty here.
            var testResult = _communicationDataStoreInterface != null;

            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), Tracker.ResultAsText(testResult), "");

            return testResult;
        }

        /// <summary>
        /// Each setting is matched to the first loaded device whose PluginId equals its DeviceId,
        /// then to that device's first hardware communication whose HarComId equals the numeric
        /// ComType. Stored keys the setting's dictionary lacks are dropped, and a setting with no
        /// match keeps its current values.
        /// </summary>
        public void LoadAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            IList<CommDevice> devices = new List<CommDevice>();

            _communicationDataStoreInterface.LoadAllCommunicationSettings(ref devices);

            foreach (var setting in settings_)
            {
                foreach (var device in devices)
                {
                    if (device.PluginId.Equals(setting.DeviceId))
                    {
                        foreach (var hardwareCom in device.HardwareCommunications)
                        {
                            if (hardwareCom.HarComId.Equals((int)setting.ComType))
                            {
                                foreach (var st in hardwareCom.Settings)
                                {
                                    if (setting.Settings.ContainsKey(st.Key))
                                    {
                                        setting.Settings[st.Key] = st.Value;
                                    }
                                }
                                // Stops at the first matching hardware communication, so later
                                // ones with the same id are never read.
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// All deletes run before any save. If two settings share one DeviceId, both survive: were
        /// delete and save interleaved, the second setting's delete would remove the first
        /// setting's freshly saved record.
        /// </summary>
        public void SaveAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            foreach (var item in settings_)
            {
                var device = new CommDevice(item.DeviceName, item.DeviceId);

                _communicationDataStoreInterface.DeleteCommunication(device);
            }

            foreach (var item in settings_)
            {
                var device = new CommDevice(item.DeviceName, item.DeviceId);
                // Each new device carries exactly one hardware communication, which is why index 0
                // is used below.
                device.HardwareCommunications.Add(new HardwareCommunication(device.DevId, item.CommunicationName, true, (int)item.ComType));

                foreach (var keyPair in item.Settings)
                {
                    device.HardwareCommunications[0].Settings.Add(new Setting(device.HardwareCommunications[0].Id, keyPair.Key, keyPair.Value));
                }

                _communicationDataStoreInterface.SaveCommunicationSetting(device);
            }
        }

        public void SaveCommunicationSetting(DeviceCommunicationSetting setting_)
        {
            // One setting is saved like a list of one: its device's old records go first.
            SaveAllCommunicationSettings(new List<DeviceCommunicationSetting> { setting_ });
        }

        /// <summary>
        /// Returns null when the store finds nothing; otherwise builds a fresh setting for comType_
        /// and fills only its existing keys from the first stored hardware communication whose
        /// HarComId equals that type's number.
        /// </summary>
        public DeviceCommunicationSetting LoadCommunicationSetting(int pluginId_, EType comType_)
        {
            var device = _communicationDataStoreInterface.LoadCommunicationSetting(pluginId_, comType_);

            if (device == null)
            {
                return null;
            }

            var setting = new DeviceCommunicationSetting(device.PluginId, device.Name, comType_);

            foreach (var hardwareCom in device.HardwareCommunications)
            {
                if (hardwareCom.HarComId.Equals((int)setting.ComType))
                {
                    foreach (var st in hardwareCom.Settings)
                    {
                        if (setting.Settings.ContainsKey(st.Key))
                        {
                            setting.Settings[st.Key] = st.Value;
                        }
                    }
                    break;
                }
            }

            return setting;
        }
    }
}
