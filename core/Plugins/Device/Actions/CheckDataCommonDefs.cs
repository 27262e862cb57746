/*
 * Shared result codes for device data checks, and a callback that receives each data item found
 * faulty.
 */
using Taldetec.Api.Threading;
using Taldetec.Api.Device;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions
{
    #region enums

    public enum ECheckDataCommonErrors
    {
        /// <summary>
        /// None and Allowed both equal 0, so a value of 0 reads as either name.
        /// </summary>
        None = 0,
        Allowed = 0,
        Ignored = 1,        
        DataSetIsNull = 11,
        InvalidDeviceIdentification = 23,
        DifferentDeviceIdentification = 24,
        MismatchingDeviceAndComputerDate = 83,
        MBusPrimAddrNotUniq = 91,
        MBusPrimAddrNotValid = 92,
        ChannelIdentNrNotUniq = 93,
        ChannelIdentNrNull = 94,
        ConnectionNotAvailable = 555,
        // names the heat plugin (031) uses
        Ok = None,
        InvalidMBusPrimAddr = MBusPrimAddrNotValid,
        MBusPrimAddrInUse = MBusPrimAddrNotUniq,
        InvalidHeatSerNr = ChannelIdentNrNull,
        HeatSerNrInUse = ChannelIdentNrNotUniq,
    };

    #endregion

    public interface IFaultyItemHandler
    {
        void HandleFaultyItem(DataItem dataItem_, EDataItem dataItemId_);
    }
}
