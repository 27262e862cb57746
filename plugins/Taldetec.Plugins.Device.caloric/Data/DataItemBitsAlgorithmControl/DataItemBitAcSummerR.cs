/*
 * Read-only on/off bit from the algorithm control data that marks whether the current month is
 * treated as summer.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmControl
{
    [Serializable]
    [ReadOnly(true)]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitAcSummerR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcSummerR() : this(null, 0, false, false, null) { }

        public DataItemBitAcSummerR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcSummerR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "Summer Bit"; }
        }
        public override String Description
        {
            // Zero gives the winter text; any non-zero value gives the summer month text.
            get { return ItemValue == 0 ? "Just is a winter" : "Just is a summer month"; }
        }
    }
}
