/*
 * Read-only on/off bit from the algorithm control data that chooses between the normal and the
 * high switching threshold for a single heat sensor system.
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
    public class DataItemBitAcHighR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcHighR() : this(null, 0, false, false, null) { }

        public DataItemBitAcHighR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcHighR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "Flag High"; }
        }
        public override String Description
        {
            get
            {
                // Zero maps to the normal threshold text; any non-zero value maps to the high
                // threshold text.
                var desc = ItemValue == 0 ? "Use normal threshold value switching by single heat sensor system" : "Use high threshold value switching by single heat sensor system";
                return desc;
            }
        }
    }
}
