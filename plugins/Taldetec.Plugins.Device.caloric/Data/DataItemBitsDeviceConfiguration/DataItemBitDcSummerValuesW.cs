/*
 * Editable on/off bit of the device configuration for summer values.
 * DataItemBitDcSummerWinterAnalyseW lists it among the items it makes read-only.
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
    public class DataItemBitDcSummerValuesW : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitDcSummerValuesW() : this(null, 0, false, false, null) { }

        public DataItemBitDcSummerValuesW(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_) 
            : base(itemCollection_, EDataItem.SummerValues, bitPosition_, value_, valid_, category_)
        {
        }

        public override String TranslatedName { get { return "Summer Values"; } }
        public override String Description { get { return "TODO"; } }
    }
}
