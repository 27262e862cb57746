/*
 * Defines the read-only RF configuration bit that shows whether radio telegrams are
 * AES128-encrypted. It builds on DataItemBitOnOff with the fixed id EDataItem.AES128_RF and
 * supplies its own translated name and description.
 */
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    /// <summary>
    /// Represents the RfConfig bit for Radio telegram encryption
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    [Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitRfCoding : DataItemBitOnOff
    {
        #region Construction

        /// <summary>
        /// Chains with no collection, bit position 0, and a false, invalid value.
        /// </summary>
        private DataItemBitRfCoding()
            : this(null, 0, false, false, null)
        {
        }

        /// <summary>
        /// The bit position comes from the caller; the id passed to the base is always AES128_RF.
        /// </summary>
        public DataItemBitRfCoding(DataItemCollection itemCollection_, int bitPosition_, bool value_, bool valid_,
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.AES128_RF, bitPosition_, value_, valid_, category_)
        {
        }
        #endregion Construction

        #region Properties

        public override string TranslatedName
        {
            // Both texts pass a text number and the English text to ml.ml_string: 30 for the name
            // here, and 4045 for the description.
            get { return ml.ml_string(30/*Radio telegrams encrypted*/, "Radio telegrams encrypted"); }
        }

        public override string Description
        {
            get { return ml.ml_string(4045/*When activated, the radio telegrams are encrypted according to the AES128 method.*/,
                        "When activated, the radio telegrams are encrypted according to the AES128 method."); }
        }
        #endregion Properties
    }
}
