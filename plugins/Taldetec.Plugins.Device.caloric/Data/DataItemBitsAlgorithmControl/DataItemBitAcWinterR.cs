/*
 * Read-only on/off bit from the algorithm control data whose Description ties the winter flag to
 * how often temperature is measured.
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
    public class DataItemBitAcWinterR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcWinterR() : this(null, 0, false, false, null) { }

        public DataItemBitAcWinterR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcWinterR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "FlagWinter"; }
        }
        public override String Description
        {
            get
            {
                // Zero gives hourly measurement; any non-zero value gives measurement every 4
                // minutes.
                var desc = ItemValue == 0 ? "Temperature measurement every hour" : "Temperature measurement every 4 minutes";
                return desc;
            }
        }
    }
}
