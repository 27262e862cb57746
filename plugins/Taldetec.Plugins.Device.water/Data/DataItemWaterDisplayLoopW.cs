/*
 * Holds the water device's writable display-loop selection as a byte array. It is edited in
 * property grids through the display-loop converter and editor, has a translated name and
 * description, and has a factory that rebuilds the item from a stored string.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Data.Editors;
using Taldetec.Data.Editors.DisplayLoop;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.water.Data
{
    [Serializable]
    [TypeConverter(typeof(DisplayLoopConverter))]
    [Editor(typeof(DisplayLoopEditor), typeof(UITypeEditor))]
    public class DataItemWaterDisplayLoopW : DataItemByteArray, IDataCreator
    {
        /// <summary>
        /// Detached, invalid instance with no value, collection or category.
        /// </summary>
        private DataItemWaterDisplayLoopW() : this(null, null, false, null) { }

        public DataItemWaterDisplayLoopW(DataItemCollection itemCollection_, byte[] value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DisplayLoopW, value_, valid_, category_)
        {
        }


        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem resultDataItem = null;

            DbString sValueString = dataParams_.ValueAsString;
            // A null conversion yields no new item, and a result that is not a byte array fails
            // the cast below.
            var objVal = ConvertFromString(sValueString);
            if (objVal != null)
            {
                var value = (byte[])objVal;

                resultDataItem = new DataItemWaterDisplayLoopW(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }

            return resultDataItem;
        }

        #endregion

        public override string TranslatedName
        {
            get
            {
                // The text is looked up by number in the multi-language table with the English
                // wording passed alongside, and 17001 below does the same for the description.
                return MultiLangBase<ml>.ml_string(17000, "Display loop");
            }
        }

        public override string Description
        {
            get
            {
                return MultiLangBase<ml>.ml_string(17001, "Selection of information to be shown in the display loop of the device");
            }
        }
    }
}
