/*
 * Read-only on/off bit from the algorithm control data that reports whether the last algorithm run
 * counted an H.C.A. value. The Description text follows the bit.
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
    public class DataItemBitAcHeatingR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcHeatingR() : this(null, 0, false, false, null) { }

        public DataItemBitAcHeatingR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcHeatingR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "Flag Heating"; }
        }
        public override String Description
        {
            get
            {
                // Zero selects the not counted text, and any non-zero value selects the counted
                // text.
                var desc = ItemValue == 0 ? "During the last call of the algorithm H.C.A. value was not counted" : "During the last call of the algorithm H.C.A. value was counted";
                return desc;
            }
        }
    }
}
