/*
 * Defines a read-only byte-array data item with id OldArticleNumberIR, flagged Advanced, whose
 * type converter is ParameterSetIdentStringConverter. As an IDataCreator it rebuilds itself from a
 * stored string: the base byte-array conversion parses the text, and the result becomes a new
 * instance in the same collection.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using System;
    using API = Taldetec.Api.Data;

    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.TypeConverter(typeof(Taldetec.Api.Data.Converters.ParameterSetIdentStringConverter))]
    public class DataItemOldArticleNumberIR : DataItemByteArray, API.Interfaces.IDataCreator
    {
        /// <summary>
        /// Chains to the public constructor with no collection, no bytes, invalid state and no
        /// category.
        /// </summary>
        private DataItemOldArticleNumberIR()
            : this(null, null, false, null)
        {
        }

        public DataItemOldArticleNumberIR(DataItemCollection itemCollection_, byte[] value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OldArticleNumberIR, value_, valid_, category_)
        {
            this.SetUIState(EUiState.Advanced, true);
        }

        /// <summary>
        /// Returns null when the base conversion cannot parse ValueAsString. Otherwise the result
        /// is cast to byte[] and wrapped with the validity and category taken from dataParams_.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newData = null;
            DbString valueAsString = dataParams_.ValueAsString;

            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                byte[] newArticleId = (byte[])value;
                newData = new DataItemOldArticleNumberIR(this.ItemCollection, newArticleId, dataParams_.Valid, dataParams_.Category);
            }

            return newData;
        }

        /// <summary>
        /// Uses the item's Name as its display name, without translation.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }
    }
}
