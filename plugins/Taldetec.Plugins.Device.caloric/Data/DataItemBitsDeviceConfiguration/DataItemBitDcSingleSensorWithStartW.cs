/*
 * Editable on/off bit of the device configuration for the single sensor with start setting. It
 * carries no ReadOnly attribute and sets no UI state in its constructor.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration
{
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitDcSingleSensorWithStartW : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitDcSingleSensorWithStartW() : this(null, 0, false, false, null) { }

        public DataItemBitDcSingleSensorWithStartW(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SingleSensorWithStart, bitPosition_, value_, valid_, category_)
        {
        }

        public override String TranslatedName { get { return "Single Sensor With Start"; } }
        public override String Description { get { return "TODO"; } }
    }
}
