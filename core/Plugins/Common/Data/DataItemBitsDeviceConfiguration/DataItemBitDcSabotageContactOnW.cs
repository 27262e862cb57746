/*
 * Defines a device configuration flag for the DC_SABOTAGE_CONTACT_ON data item, stored as one
 * on/off bit at a caller-given position. The bit storage and handling come from DataItemBitOnOff.
 * This class only fixes the item id, the editor registration and the display texts.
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
    public class DataItemBitDcSabotageContactOnW
        : DataItemBitOnOff
    {
        /// <summary>
        /// Passes null collection, bit position 0, false value, false validity and null category to
        /// the main constructor.
        /// </summary>
        private DataItemBitDcSabotageContactOnW()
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
        public DataItemBitDcSabotageContactOnW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DC_SABOTAGE_CONTACT_ON, bitPosition_, value_, valid_, category_)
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
                // A plain literal rather than an ml_string lookup, so this name is the same
                // English text in every UI language.
                return "Sabotage contact on";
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
                return "TODO";
            }
        }
    }
}
