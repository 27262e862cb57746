/*
 * Forwards loading and saving of device communication settings to one ICommunicationData component
 * that is plugged in through ConnectInterface. Until a component is connected, loads return null
 * and saves and bulk loads do nothing, without errors. SelfTest reports whether a component is
 * connected and records the result through Tracker. The class also implements ICommunicationData
 * itself, so callers use it in place of the component.
 */
using System.Collections.Generic;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Logging;

namespace Taldetec.Communication
{
///--------------------------------------------------------------------------------
/// <summary>
/// This class access communication settings from und to the database.
/// </summary>
///--------------------------------------------------------------------------------
    public class ComSettingsManager : Singleton<ComSettingsManager>, ISingletonInit, IArchitecture, ICommunicationData
	{
        #region Section: Fields
        /// <summary>
        /// Stays null until ConnectInterface supplies a component; every data method checks it
        /// before delegating.
        /// </summary>
        private ICommunicationData _communicationData = null;
        #endregion Section: Fields

        #region Section: Constructor
        ///--------------------------------------------------------------------------------
        /// <summary>
        /// Default constructor 
        /// </summary>
        ///--------------------------------------------------------------------------------
        public ComSettingsManager()
		{
            // Starts empty, and SelfTest resets it on each run.
            SelfTestErrMsg = string.Empty;
        }
        #endregion Section: Constructor

        #region Section: ISingletonInit Members
        /// <summary>
        /// initializes the object.
        /// method is exist because of the need of ISingletonInit;
        /// </summary>
        public void InitInstance()
        {
        }

        /// <summary>
        /// initializes the object.
        /// method is exist because of the need of ISingletonInit;
        /// </summary>
        void ISingletonInit.InitInstance()
        {
        }
        #endregion Section: ISingletonInit Members

        #region Section: IArchitecture Members

        ///--------------------------------------------------------------------------------
        /// <summary>
        /// Generic interface for plugin classes to Architecture classes.
        /// </summary>
        /// <param name="component_">data class of plugin communication settings</param>
        ///--------------------------------------------------------------------------------
        public void ConnectInterface(ICommunicationData component_)
        {
            // A null component is ignored, so a connected component cannot be cleared this way; a
            // later non-null call replaces it.
            if (component_ != null)
            {
                _communicationData = component_;
            }
        }
        #endregion Section: IArchitecture Members

        #region Section: ISelfTest Members
        /// <summary>
        /// Indicates if SelfTest failed.
        /// </summary>
        public string SelfTestErrMsg { get; private set; }

        ///--------------------------------------------------------------------------------
        /// <summary>
        /// checks the object's ability to function 
        /// </summary>
        /// <returns>true, if the test was successfull</returns>
        ///--------------------------------------------------------------------------------
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            // Passes only once a component is connected. The result is written through Tracker
            // with the current method named as its source.
            bool result = _communicationData != null;
            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(result), "");

            return result;
        }
        #endregion Section: ISelfTest Members

        #region Section: ICommunicationFiller Members
        public void LoadAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            // Without a component the call does nothing, and settings_ is left exactly as passed
            // in.
            if (_communicationData != null)
            {
                _communicationData.LoadAllCommunicationSettings(settings_);
            }
        }

        public void SaveAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            // Without a component the settings are dropped silently; the same holds for the
            // single-setting save below.
            if (_communicationData != null)
            {
                _communicationData.SaveAllCommunicationSettings(settings_);
            }
        }

        public DeviceCommunicationSetting LoadCommunicationSetting(int pluginId_, CommunicationType.EType comType_)
        {
            // Returns the component's answer, or null when no component is connected.
            if (_communicationData != null)
            {
                return _communicationData.LoadCommunicationSetting(pluginId_, comType_);
            }
            else
                return null;
        }

        public void SaveCommunicationSetting(DeviceCommunicationSetting setting_)
        {
            if (_communicationData != null)
            {
                _communicationData.SaveCommunicationSetting(setting_);
            }
        }
        #endregion Section: ICommunicationFiller Members
    }
}
