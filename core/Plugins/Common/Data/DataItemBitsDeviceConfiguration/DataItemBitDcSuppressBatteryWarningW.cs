/*
 * Defines a device configuration flag for the SUPPRESS_BATTERY_WARNING data item, held as one bit
 * at a caller-given position. Unlike most sibling flags, it derives from DataItemBitOnOffInverse
 * rather than DataItemBitOnOff, so the mapping between bit and shown state is the one that base
 * defines. This class supplies the id, the editor and the display texts.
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
    public class DataItemBitDcSuppressBatteryWarningW
        : DataItemBitOnOffInverse
    {
        /// <summary>
        /// Passes null collection, bit 0, value and valid false and null category to the main
        /// constructor.
        /// </summary>
        private DataItemBitDcSuppressBatteryWarningW()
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
        public DataItemBitDcSuppressBatteryWarningW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SUPPRESS_BATTERY_WARNING, bitPosition_, value_, valid_, category_)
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
                // The label names the positive sense ("Display battery warning") while the item id
                // names suppression. Keep this wording and the inverse base class in step when
                // changing either.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(63, "Display battery warning");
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
                // The \r\n breaks render a heading line, then the Yes case and the No case on
                // separate lines.
                return PluginStrings.ml_string(4034, "Display battery warning:\r\nYes: \"batt\" appears on the metering device display after the service life has expired.\r\nNo: No indication on the metering device display.");
            }
        }
    }
}
