using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration
{
    /// <summary>
    /// Item set of a caloric device (heat cost allocator); the checks of the WHE weighting factors.
    /// </summary>
    public partial class DeviceDataItemsCaloric
    {
        #region methods

        /// <summary>
        /// The KCHF and KC2F factors are checked only for the WHE algorithms, with the far sensor as
        /// the algorithm control reports it.
        /// </summary>
        private void CheckWHEMode(ref bool ret_, CancelEventArgs evArgs_)
        {
            DataItemCollection algorithmSettings = GetSetAlgorithm() as DataItemCollection;
            DataItemBitsAsAlgorithmR algorithm = (algorithmSettings != null) ? algorithmSettings.Find(EDataItem.AlgorithmR) as DataItemBitsAsAlgorithmR : null;
            if (algorithm == null)
            {
                return;
            }

            var eAlgorithm = (DataItemBitsAsAlgorithmR.EAlgorithm)algorithm.EnumValue;
            if (eAlgorithm != DataItemBitsAsAlgorithmR.EAlgorithm.Whe3 && eAlgorithm != DataItemBitsAsAlgorithmR.EAlgorithm.Whe4)
            {
                return;
            }

            DataItemCollection algorithmControl = GetCtrlAlgorithm() as DataItemCollection;
            DataItemBitEnum farSensor = (algorithmControl != null) ? algorithmControl.Find(EDataItem.AcFarSensorR) as DataItemBitEnum : null;
            bool farSensorPresent = (farSensor != null) && farSensor.IsSet;

            CheckWHEModeBase(ref ret_, farSensorPresent);
        }

        #endregion
    }
}
