/*
 * Read-only on/off bit from the algorithm settings that tells whether the device carries an air
 * sensor (1) or is a pure single sensor device (0).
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
    public class DataItemBitAsDualSensorAllowedR : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitAsDualSensorAllowedR() : this(null, 0, false, false, null) { }

        public DataItemBitAsDualSensorAllowedR(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DualSensorAllowedR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override String TranslatedName { get { return "Dual Sensor Allowed"; } }
        public override String Description { get { return "Gives whether the device is with air sensor equipped (1) or it is a pure single sensor device (0)."; } }
    }
}
