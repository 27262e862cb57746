using System;
using Taldetec.Plugins.Device.water.WriteConvertors;

namespace Taldetec.Plugins.Device.water
{
    public abstract partial class DeviceWaterInteraction
    {
        #region methods

        /// <summary>
        /// The convertor with the data to write, made once InitializeWrite has reached the device.
        /// Only the write interactions have data to write; they override this.
        /// </summary>
        protected virtual DataConvertorWaterWriteBase GenerateData()
        {
            throw new NotSupportedException(string.Format("{0} writes no data to the device", GetType().Name));
        }

        #endregion
    }
}
