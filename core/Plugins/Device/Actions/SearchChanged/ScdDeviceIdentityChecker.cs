/*
 * Decides whether the set read from a device and the set it is compared with identify the same
 * device. It asks the compare-with set for its identification mismatch and tolerates only an
 * identification-number mismatch, and only when IgnoreIdentNr is set.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdDeviceIdentityChecker
    {
        readonly ScdDataToCompare _dataToCompare;
        /// <summary>
        /// Set to false by the constructor, so an identification-number mismatch fails the check
        /// unless the caller sets this before CheckDeviceIdentity.
        /// </summary>
        public bool IgnoreIdentNr { get; set; }
        
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ScdDeviceIdentityChecker));

        public ScdDeviceIdentityChecker(ScdDataToCompare dataToCompare_)
        {
            _dataToCompare = dataToCompare_;
            IgnoreIdentNr = false;
        }

        public bool CheckDeviceIdentity()
        {
            // These direct casts throw if either set is not a DeviceDataItemsSet;
            // SearchChangedData calls this only after IsDataOk has checked both types.
            DeviceDataItemsSet compareWithData = (DeviceDataItemsSet)_dataToCompare.CompareWithData;
            DeviceDataItemsSet readData = (DeviceDataItemsSet)_dataToCompare.ReadData;

            ECheckIdentErrors identResult = compareWithData.IsSameIdentification(readData);

            if (identResult != ECheckIdentErrors.NONE)
                if (!CheckIdentificationNumber(identResult))
                {
                    _log.ErrorFormat("compareData: {0}", identResult);
                    return false;
                }

            return true;
        }

        private bool CheckIdentificationNumber(ECheckIdentErrors esi_)
        {
            // Example: with IgnoreIdentNr true, IDENTIFICATION_NUM yields true and the device
            // check passes; any other error yields false and is logged.
            bool ret = (IgnoreIdentNr && esi_ == ECheckIdentErrors.IDENTIFICATION_NUM);
            return ret;
        }
    }
}
