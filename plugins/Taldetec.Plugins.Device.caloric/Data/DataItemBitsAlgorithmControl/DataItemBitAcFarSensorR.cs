/*
 * Read-only, hidden on/off bit from the algorithm control data that tells which sensor arrangement
 * was detected. Its Description picks one of two texts from the bit value.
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
    public class DataItemBitAcFarSensorR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAcFarSensorR() : this(null, 0, false, false, null) { }

        public DataItemBitAcFarSensorR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AcFarSensorR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return "Far Sensor"; }
        }
        public override String Description
        {
            get
            {
                // An enum value of 1 gives the compact device text; any other value, including 0,
                // gives the remote sensor text.
                var v = Convert.ToInt32(EnumValue);
                if (v == 1)
                    return "A compact device was detected";
                return "Remote sensor was detected";
            }
        }
    }
}
