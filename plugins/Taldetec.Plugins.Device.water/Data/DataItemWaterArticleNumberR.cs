/*
 * Defines a read-only article-number item for water devices that is shown statically and in
 * formatted form, and that can build a new copy of itself from a stored string value.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Device;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.water.Data;

namespace Taldetec.Plugins.Device.water.Data
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemWaterArticleNumberR : DataItemParameterSetIdentStringBase, IDataCreator
    {
        /// <summary>
        /// Gives a detached instance with no collection, value or category, marked invalid.
        /// </summary>
        private DataItemWaterArticleNumberR() : this(null, null, false, null) { }

        public DataItemWaterArticleNumberR(DataItemCollection itemCollection_, byte[] value_, bool valid_, DataItemCategory category_)
           : base(itemCollection_, value_, valid_, category_)
        {
            this.SetUIState(EUiState.Static, true);

            FormattedRepresentation = true;
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem resultDataItem = null;

            DbString sValueString = dataParams_.ValueAsString;
            // A null conversion result makes the method return null, and a result that is not a
            // byte array throws on the cast below.
            var objVal = ConvertFromString(sValueString);
            if (objVal != null)
            {
                var value = (byte[])objVal;

                // The new item joins the same collection as this one and takes its validity and
                // category from the parameters.
                resultDataItem = new DataItemWaterArticleNumberR(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }

            return resultDataItem;
        }

        #endregion
    }
}
