/*
 * The full model of a device design. It extends IBaseModel with identification, device,
 * configuration and write data sets, a data summary, an update event, the plugin id and component,
 * and the help file. Callers can set device data, configuration data and forwarding data from
 * outside, and reach the communication events through Communication.
 */
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;

namespace Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces
{
  public interface IDeviceModel : IBaseModel, 
                                  IPropertyDataSummary, 
                                  IPropertyIdentificationData,
                                  IPropertyDeviceData,
                                  IPropertyConfigData,
                                  IPropertyDeviceDataForWriteMp,
                                  IPropertyDataEventUpdateData,
                                  IPropertyPluginId,
                                  IPropertyHelpFile
                                  
  {
    #region Property

    DeviceCommandForwardData CmdForwardData { get; }

    #endregion Property

    #region Methods

    void SetExternalDeviceData(Taldetec.Api.Data.Device.DeviceDataItemsSet collection_);
    void SetExternalConfigData(Taldetec.Api.Data.Device.DeviceDataItemsSet collection_);
    /// <summary>
    /// CmdForwardData is read-only, so this method is how it gets replaced.
    /// </summary>
    void SetCmdForwardData(DeviceCommandForwardData cmdForwardData_);

    #endregion Methods

    #region Property Accessors

    IPropertyCommunicationEventsSummary Communication { get; }

    #endregion Property Accessors
  }
}
