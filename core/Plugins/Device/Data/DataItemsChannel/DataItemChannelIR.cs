/*
 * Three classes (DataItemCh0IR, DataItemCh1IR and DataItemCh2IR) each bind DataItemChannelBase to
 * one item id and one channel number, 0, 1 or 2, and implement IDataCreator. The public
 * constructor fixes the id and number; the base then makes the item read-only and visible.
 * CreateNewDataItem turns the value string from DataItemCreationParameters into a new item of the
 * same class. The new item is put in this instance's ItemCollection and takes its validity and
 * category from the parameters. The three classes differ only in id and channel number, so a
 * change to one usually belongs in all three.
 */
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.Data.DataItemsChannel
{
    /// <summary>
    /// Channel medium items for channels 0, 1 and 2, each bound to its own item id and channel
    /// number.
    /// </summary>
    [Browsable(false)]
    public class DataItemCh0IR : DataItemChannelBase, IDataCreator
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor builds a detached item with medium None and invalid state,
        /// used as a creator instance.
        /// </summary>
        private DataItemCh0IR()
            : this(null, EChannelMedium.None, false, null)
        {
        }

        /// <summary>
        /// Channel 0 is the number TranslatedName and Description print, for example "Channel 0
        /// Medium". The caller supplies the medium and validity, which are stored unchanged.
        /// </summary>
        public DataItemCh0IR(DataItemCollection itemCollection_, EChannelMedium value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ChannelMedium_0, 0, value_, isValid_, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        /// <summary>
        /// The creation path runs from the stored string, through ConvertFromString, to
        /// GetEnumValue and then a new item. On failure it returns null rather than throwing, so
        /// callers must check the result.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            DbString dbString = dataParams_.ValueAsString;
            // A string that cannot be converted yields null instead of an item.
            object obj = base.ConvertFromString(dbString);
            if (obj != null)
            {
                // A converted value that is not a channel medium falls back to None.
                EChannelMedium eChannelMedium = obj.GetEnumValue(EChannelMedium.None);
                // The collection comes from this creator instance, not from dataParams_. Validity
                // is taken from dataParams_.Valid, unlike the communication channel items, which
                // are always created valid.
                newItem = new DataItemCh0IR(base.ItemCollection, eChannelMedium, dataParams_.Valid, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }

    /// <summary>
    /// Same as DataItemCh0IR, but bound to item id ChannelMedium_1 and channel 1.
    /// </summary>
    [Browsable(false)]
    public class DataItemCh1IR : DataItemChannelBase, IDataCreator
    {
        #region Construction

        private DataItemCh1IR()
            : this(null, EChannelMedium.None, false, null)
        {
        }

        /// <summary>
        /// The item id and the channel number 1 must stay paired, since the number only appears in
        /// the displayed name and description.
        /// </summary>
        public DataItemCh1IR(DataItemCollection itemCollection_, EChannelMedium value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ChannelMedium_1, 1, value_, isValid_, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            DbString dbString = dataParams_.ValueAsString;
            object obj = base.ConvertFromString(dbString);
            if (obj != null)
            {
                EChannelMedium eChannelMedium = obj.GetEnumValue(EChannelMedium.None);
                // The new item must be the same class as this one so that it keeps id
                // ChannelMedium_1 and channel 1.
                newItem = new DataItemCh1IR(base.ItemCollection, eChannelMedium, dataParams_.Valid, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }

    /// <summary>
    /// Same as DataItemCh0IR, but bound to item id ChannelMedium_2 and channel 2.
    /// </summary>
    [Browsable(false)]
    public class DataItemCh2IR : DataItemChannelBase, IDataCreator
    {
        #region Construction

        private DataItemCh2IR()
            : this(null, EChannelMedium.None, false, null)
        {
        }

        /// <summary>
        /// The item id ChannelMedium_2 and the channel number 2 are fixed here and cannot be set by
        /// the caller.
        /// </summary>
        public DataItemCh2IR(DataItemCollection itemCollection_, EChannelMedium value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ChannelMedium_2, 2, value_, isValid_, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            DbString dbString = dataParams_.ValueAsString;
            object obj = base.ConvertFromString(dbString);
            if (obj != null)
            {
                EChannelMedium eChannelMedium = obj.GetEnumValue(EChannelMedium.None);
                // The value falls back to None when it is not a channel medium; the item is still
                // created rather than null being returned.
                newItem = new DataItemCh2IR(base.ItemCollection, eChannelMedium, dataParams_.Valid, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }
}
