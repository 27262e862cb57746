using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data
{
    /// <summary>
    /// The heat cost allocator part of an item collection as the caloric plugin (030) asks for
    /// it: the device configuration container with its dual-sensor bit, and the algorithm
    /// settings and algorithm control containers. Each finder takes the write container first.
    /// </summary>
    public abstract partial class DataItemCollection
    {
        #region methods

        /// <summary>
        /// The device configuration container; null if there is none.
        /// </summary>
        public DataItemValueBase GetDeviceConfig()
        {
            return FindAnyOf(EDataItem.DeviceConfigurationBitsContainerIW, EDataItem.DeviceConfigurationBitsContainerR);
        }

        /// <summary>
        /// The dual-sensor bit of the device configuration (or held here directly).
        /// </summary>
        public DataItemValueBase GetDualSensor()
        {
            DataItemValueBase item = null;
            DataItemCollection config = GetDeviceConfig() as DataItemCollection;
            if (config != null)
            {
                item = config.FindAnyOf(EDataItem.DualSensorW, EDataItem.DualSensorR);
            }

            return item ?? FindAnyOf(EDataItem.DualSensorW, EDataItem.DualSensorR);
        }

        /// <summary>
        /// The algorithm settings container; null if there is none.
        /// </summary>
        public DataItemValueBase GetSetAlgorithm()
        {
            return FindAnyOf(EDataItem.AlgorithmSettingsW, EDataItem.AlgorithmSettingsIR, EDataItem.AlgorithmSettingsR);
        }

        /// <summary>
        /// The algorithm control container; null if there is none.
        /// </summary>
        public DataItemValueBase GetCtrlAlgorithm()
        {
            return FindAnyOf(EDataItem.AlgorithmControlIR, EDataItem.AlgorithmControlR);
        }

        #endregion
    }
}
