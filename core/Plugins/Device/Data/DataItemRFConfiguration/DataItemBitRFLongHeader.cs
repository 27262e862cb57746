/*
 * An on/off bit item with id RfLongHeader that describes whether a long or short frame header is
 * sent with installation, status, data and month telegrams. The name is a fixed literal, and the
 * description text is chosen by ItemValue.
 */
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    [Serializable]
    public class DataItemBitRFLongHeader : DataItemBitOnOff
    {
        #region constructor

        // ReSharper disable once UnusedMember.Local
        private DataItemBitRFLongHeader() : this(null, 0, false, false, null) { }
        #pragma warning disable 219, 169, 414 // Unused variable, field, assignment

        /// <summary>
        /// Fixes the id to EDataItem.RfLongHeader. The bit position, value, validity and category
        /// come from the caller.
        /// </summary>
        public DataItemBitRFLongHeader(
            DataItemCollection itemCollection_,
            int bitPosition_,
            bool value_,
            bool valid_, DataItemCategory category_)
            :  base(itemCollection_, EDataItem.RfLongHeader, bitPosition_, value_, valid_, category_)
        { }
        #endregion

        /// <summary>
        /// A plain literal that is not passed through the ml translation calls used by other items.
        /// It does not depend on the bit's value.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                var textLong = "Long header allowed";

                return textLong;
            }
        }

        public override string Description
        {
            get
            {
                string description;
                // Only ItemValue 0 selects the short-header text; every nonzero value selects the
                // long-header text.
                if (this.ItemValue == 0)
                    description = "Shortpreheader - sent a short Frame-Header with the following telegrams: Installation telegrams (PDI), status telegrams (PDS), data telegrams (PDD) and month telegrams (PDM)";
                else
                    description = "Longpreheader - sned a long Frame-Header with the following telegrams: Installation telegrams (PDI), status telegrams (PDS), data telegrams (PDD), month telegrams (PDM";

                return description;
            }
        }
    }
}
