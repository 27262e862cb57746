/*
 * Defines a device configuration flag for the DC_SLEEP_MODE data item, kept as one on/off bit at a
 * caller-given position via DataItemBitOnOff. This class adds only the item id, the editor
 * registration and the name and description shown to the user.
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
    public class DataItemBitDcSleepModeW
        : DataItemBitOnOff
    {
        /// <summary>
        /// Calls the main constructor with null collection, bit position 0, false value, false
        /// validity and null category.
        /// </summary>
        private DataItemBitDcSleepModeW()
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
        public DataItemBitDcSleepModeW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DC_SLEEP_MODE, bitPosition_, value_, valid_, category_)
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
                // A fixed English literal with no ml_string lookup, so it is not translated.
                return "Sleep Mode";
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
                // Also an untranslated literal. It ties the bit value 1 to sleep mode being
                // active.
                return "Gives that the Sleepmode is activated (1). In this mode no measurement and no radio transmission takes place.";
            }
        }
    }
}
