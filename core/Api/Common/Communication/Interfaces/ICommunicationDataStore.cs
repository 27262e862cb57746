/*
 * Lists the operations that load, save and delete CommDevice communication settings, either per
 * plugin and communication type or as a whole list.
 */
using System.Collections.Generic;
using Taldetec.Api.Common.Communication.BusinessObjects;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// Interface description to save/load the communication settings
  /// </summary>
  public interface ICommunicationDataStore
  {
    /// <summary>
    /// The list is passed by ref, so an implementation can swap in a new list that the caller then
    /// sees.
    /// </summary>
    void LoadAllCommunicationSettings(ref IList<CommDevice> settings);
    void SaveAllCommunicationSettings(IList<CommDevice> settings);
    CommDevice LoadCommunicationSetting(int pluginId, CommunicationType.EType type);
    void SaveCommunicationSetting(CommDevice setting);
    /// <summary>
    /// Unlike the other write operations, deletion returns an int to the caller.
    /// </summary>
    int DeleteCommunication(CommDevice setting);
  }
}
