/*
 * Defines a device configuration flag for the DC_INSTALL_ON_SABOTAGE_CONTACT data item, stored as
 * a single on/off bit at a position the caller gives. The DataItemBitOnOff base supplies the
 * storage and bit handling. This class only binds the item id, the editor and the texts shown for
 * the flag.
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
    /// <summary>
    /// The Editor attribute registers CheckEditEnumOld as this type's DevExpress BaseEdit editor,
    /// so any attribute-based editor lookup gets that control for this flag.
    /// </summary>
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitDcInstallOnSabotageContactW
        : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the public constructor with no collection, bit position 0 (the LSB), value and
        /// valid both false, and no category.
        /// </summary>
        private DataItemBitDcInstallOnSabotageContactW()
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
        public DataItemBitDcInstallOnSabotageContactW(DataItemCollection itemCollection_, Int32 bitPosition_, Boolean value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DC_INSTALL_ON_SABOTAGE_CONTACT, bitPosition_, value_, valid_, category_)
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
                // Returns a fixed English literal instead of an ml_string lookup, so the name does
                // not change with the UI language.
                return "Install On Sabotage Contact";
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
