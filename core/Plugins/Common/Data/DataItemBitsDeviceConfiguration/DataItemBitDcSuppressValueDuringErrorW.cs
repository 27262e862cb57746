/*
 * Defines a device configuration flag for the SUPPRESS_VALUE_DURING_ERROR data item, stored as one
 * bit at a caller-given position. It derives from DataItemBitOnOffInverse, as the battery warning
 * flag does, rather than the plain on/off base. This class contributes only the item id, the
 * editor registration and the translatable name and description.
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
    public class DataItemBitDcSuppressValueDuringErrorW
        : DataItemBitOnOffInverse
    {
        /// <summary>
        /// Chains with null collection, bit 0, false value, false validity and null category.
        /// </summary>
        private DataItemBitDcSuppressValueDuringErrorW()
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
        public DataItemBitDcSuppressValueDuringErrorW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SUPPRESS_VALUE_DURING_ERROR, bitPosition_, value_, valid_, category_)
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
                // The label is phrased as displaying readings while the item id names suppressing
                // them. The inverse base is what pairs the two senses, so change them together.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(64, "Display meter readings in case of errors");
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
                // Looked up in PluginStrings by numeric key with English text alongside. The \r\n
                // breaks put the Yes and No cases on their own lines.
                return PluginStrings.ml_string(4026, "Display meter statues in the event of a malfunction: \r\nYes: The meters are still indicated on the metering device display! \r\nNo: \"-----\" appears on the display instead of the meter statuses. ");
            }
        }
    }
}
