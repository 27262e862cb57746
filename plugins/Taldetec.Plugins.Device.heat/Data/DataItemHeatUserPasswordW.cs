/*
 * Defines a writable password data item for the heat device, edited through UserPasswordEditor,
 * and acts as a factory that builds new instances of itself from string-valued creation
 * parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Plugins.Editors.heat.UserPassword;
using Taldetec.Presentation;

namespace Taldetec.Plugins.Device.heat.Data
{
    [Editor(typeof(UserPasswordEditor), typeof(UITypeEditor)),
    Serializable]
    public class DataItemHeatUserPasswordW : DataItemUserPasswordBase, IDataCreator
    {
        #region Constructors...

        /// <summary>
        /// Chains to the full constructor with no collection, value 0, invalid and no category.
        /// </summary>
        private DataItemHeatUserPasswordW()
            : this(null, 0, false, null)
        {
        }

        public DataItemHeatUserPasswordW(DataItemCollection itemCollection_, Int32 value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.HeatUserPasswordW, value_, valid_, category_)
        {
            // Both constructors run this, so every instance, including those made by
            // CreateNewDataItem, starts out writable.
            SetUIState(EUiState.Writable, true);
        }

        #endregion

        #region IDataCreator Members

        /// <summary>
        /// The new item joins this item's ItemCollection; when the string cannot be converted, null
        /// is returned instead.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem ret = null;

            DbString aux = dataParams_.ValueAsString;
            Object value = ConvertFromString(aux);

            if (value != null)
            {
                ret = new DataItemHeatUserPasswordW(ItemCollection, (Int32)value, dataParams_.Valid, dataParams_.Category);
            }
            return ret;
        }


        #endregion
    }
}
