using System.Collections.Generic;
using Taldetec.Api.Common.Communication.BusinessObjects;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// Interface description to save/load the communication settings for the plugins
  /// </summary>
  public interface ICommunicationData
  {
    /// <summary>
    /// Fills the list the caller passes in; the caller owns and creates it.
    /// </summary>
    void LoadAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_);
    void SaveAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_);
    /// <summary>
    /// Looks up one setting by plug-in id together with the communication type.
    /// </summary>
    DeviceCommunicationSetting LoadCommunicationSetting(int pluginId_, CommunicationType.EType comType_);
    void SaveCommunicationSetting(DeviceCommunicationSetting setting_);
  }
}
