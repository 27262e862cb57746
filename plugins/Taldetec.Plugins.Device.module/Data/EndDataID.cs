using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.module.Data
{
    /// <summary>
    /// DataId of the item sets a module step hands on when it ends (DataReadyEventArgs.DataId):
    /// the identification read on opening the connection, the parameters read and the parameters
    /// written.
    /// </summary>
    public enum EndDataID : ushort
    {
        ConnectionWasOpen = (ushort)EDataType.I,
        DataReadSuccessful = (ushort)EDataType.W,
        DataWriteSuccessful = (ushort)EDataType.Wp,
    }
}
