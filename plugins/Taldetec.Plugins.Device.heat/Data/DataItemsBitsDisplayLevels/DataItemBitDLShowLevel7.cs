/*
 * On/off bit for display level 7 (HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_7); the base class derives its
 * name from the level.
 */
using System;
using Taldetec.Data.DevExEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.heat.Data.DataItemsBitsDisplayLevels
{
    [Serializable]
    public class DataItemBitDLShowLevel7 : DataItemBitDLShowLevelBase
    {
        #region Constructor

        /// <summary>
        /// The default form has no collection, bit position 0, false value and validity, and no
        /// category.
        /// </summary>
        DataItemBitDLShowLevel7()
            : this(null, 0, false, false, null)
        {
        }

        public DataItemBitDLShowLevel7(DataItemCollection itemCollection_, int bitPosition_, bool value_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, EDataItem.HEAT_DISPLAY_LEVELS_GRAPH_LEVEL_7, 7, bitPosition_,
        value_, isValid_, category_)
        {
        }

        #endregion
    }
}
