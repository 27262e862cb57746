using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Data.Editors.AESKey;

namespace Taldetec.Data
{
    /// <summary>
    /// AES user key to write to the device; edited with the AES key editor.
    /// </summary>
    [Serializable]
    [Editor(typeof(AESEditor), typeof(UITypeEditor))]
    public class DataItemAESKeyW : DataItemByteArray, IDataCreator
    {
        private DataItemAESKeyW()
            : this(null, null, false, null)
        {
        }

        public DataItemAESKeyW(DataItemCollection itemCollection_, byte[] value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AESKeyW, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return "AES key"; }
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                return new DataItemAESKeyW(ItemCollection, (byte[])value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
