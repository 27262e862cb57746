/*
 * Defines a device configuration flag for the DC_SHOW_PLAIN_TEXT_OPEN data item, held as one
 * on/off bit through DataItemBitOnOff. This class fixes the item id and registers the
 * CheckEditEnumOld editor. It also supplies the translatable name and description shown for the
 * flag.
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
    public class DataItemBitDcShowPlainTextOpenW
        : DataItemBitOnOff
    {
        /// <summary>
        /// Chains with no collection, bit 0, value and valid false and no category.
        /// </summary>
        private DataItemBitDcShowPlainTextOpenW()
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
        public DataItemBitDcShowPlainTextOpenW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DC_SHOW_PLAIN_TEXT_OPEN, bitPosition_, value_, valid_, category_)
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
                // The name comes from the shared Taldetec.Api.ml string table by numeric key, with
                // the English text passed alongside. The description below uses this plugin's own
                // PluginStrings table.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(60, "Opening indicator as plain text");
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
                // The embedded \r\n breaks split the text into three lines: a heading, the Yes
                // case and the No case.
                return PluginStrings.ml_string(4033, "Start display as plain text:\r\nYes: \"cOPEn\" is indicated on the metering device display.\r\nNo: A small \"c\" is indicated discreetly on the display.");
            }
        }
    }
}
