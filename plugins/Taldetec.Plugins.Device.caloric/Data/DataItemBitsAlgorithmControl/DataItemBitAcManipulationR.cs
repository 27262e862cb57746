/*
 * Read-only on/off bit from the algorithm control data that shows whether the algorithm is in
 * manipulation mode, with a Description that matches the bit.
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
    public class DataItemBitAcManipulationR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcManipulationR() : this(null, 0, false, false, null) { }

        public DataItemBitAcManipulationR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcManipulationR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "Flag Manipulation"; }
        }
        public override String Description
        {
            get
            {
                // Zero means normal mode; any non-zero value reports manipulation mode.
                var desc = ItemValue == 0 ? "Algorithm is in normal mode (no manipulation detected)." : "Algorithm is in manipulation mode.";
                return desc;
            }
        }
    }
}
