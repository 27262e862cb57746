/*
 * Read-only on/off bit from the algorithm settings that reports whether summer suppression is
 * allowed. Its name and description are fixed.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings
{
    [Serializable]
    [ReadOnly(true)]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitAsSummerSuppressionAllowedR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAsSummerSuppressionAllowedR() : this(null, 0, false, false, null) { }

        public DataItemBitAsSummerSuppressionAllowedR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SummerSuppressionAllowedR, bitPosition_, value_, valid_, category_)
        {
            // Read-only both through the class attribute and through the UI state set here at
            // construction.
            SetUIState(EUiState.ReadOnly, true);
        }

        public override String TranslatedName { get { return "SummerSuppressionAllowed"; } }
        public override String Description { get { return "Summer Suppression Allowed."; } }
    }
}
