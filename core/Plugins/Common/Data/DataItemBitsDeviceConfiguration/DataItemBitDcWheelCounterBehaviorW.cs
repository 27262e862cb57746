/*
 * Defines a device configuration flag for the DC_WHEEL_COUNTER_BEHAVIOR data item, held as one
 * on/off bit through DataItemBitOnOff at a caller-given position. This class fixes the item id and
 * registers the CheckEditEnumOld editor. It supplies a name from the shared ml string table and a
 * description from PluginStrings.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Common.Data.DataItemBitsDeviceConfiguration
{
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitDcWheelCounterBehaviorW
        : DataItemBitOnOff
    {
        /// <summary>
        /// Passes no collection, bit 0, value and valid false and no category to the main
        /// constructor.
        /// </summary>
        private DataItemBitDcWheelCounterBehaviorW()
            : this(null, 0, false, false, null)
        {
            // for serialization only
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bitPosition_">bitposition (0 = LSB)</param>
        /// <param name="value_">value</param>
        /// <param name="valid_"></param>
        /// <param name="category_"></param>
        public DataItemBitDcWheelCounterBehaviorW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DC_WHEEL_COUNTER_BEHAVIOR, bitPosition_, value_, valid_, category_)
        {
        }

        /// <summary>
        /// get translated name of item
        /// </summary>
        public override String TranslatedName
        {
            #region get
            get
            {
                // The label describes the on state as counting on without zeroing, so a set bit
                // reads as continuous counting.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(71, "Continuous counting (without zeroing)");
            }
            #endregion
        }

        /// <summary>
        /// get translated description of item
        /// </summary>
        public override String Description
        {
            get
            {
                // The \r\n breaks render a heading, the Yes case (reading continues past the due
                // date) and the No case (readings reset to zero) on separate lines.
                return PluginStrings.ml_string(4032, "Continuous counting:\r\nYes: The meter reading is continued beyond due date without zeroing.\r\nNo: The meter readings are set to zero");
            }
        }
    }
}
