/*
 * On/off bit for HEAT_DISPLAY_LEVELS_GRAPH_CHECK that also acts as an IDataCreator. Instead of
 * building a new item, it hands back one that already exists in the channel display-levels
 * container.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.DevExEditors;
using System.Drawing.Design;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.heat.Data.DataItemsBitsDisplayLevels
{
    [Serializable]
    [Editor(typeof(CheckEditEnum), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitDlShowCheckNumberAnnualValues : DataItemBitOnOff, Api.Data.Interfaces.IDataCreator
    {
        #region Constructor

        /// <summary>
        /// Unlike the level bits, the default form places the bit at position 12.
        /// </summary>
        DataItemBitDlShowCheckNumberAnnualValues()
            : this(null, 12, false, false, null)
        {
        }

        public DataItemBitDlShowCheckNumberAnnualValues(DataItemCollection itemCollection_, 
            int bitPosition_, 
            bool value_, 
            bool valid_, 
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.HEAT_DISPLAY_LEVELS_GRAPH_CHECK, bitPosition_, value_, valid_, category_)
            
        {
        }

        /// <summary>
        /// The name is a fixed key string, returned as-is for every instance.
        /// </summary>
        public override string TranslatedName
        {
            get { return ("ShowCheckNumberAnnualValues"); }
        }

        #endregion

        #region DataItem getting


        /// <summary>
        /// Returns null when OwnerItems holds no DataItemContainerInteger under
        /// HEAT_DISPLAY_LEVELS_CHANNEL; otherwise it returns what that container's Find gives for
        /// the requested Id.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItemContainerInteger parParam = dataParams_.OwnerItems.Find(EDataItem.HEAT_DISPLAY_LEVELS_CHANNEL) as DataItemContainerInteger;

            DataItem resultDataItem = null;
            if (parParam != null)
                resultDataItem = parParam.Find(dataParams_.Id);
            return resultDataItem;
        }

        #endregion


    }
}
