/*
 * Four classes wrap the API's DataItemsChannel for communication channels 0 to 3. Each has three
 * constructor overloads, one each for an EMedium, a uint and an int medium. Every overload passes
 * the base the channel's item id, an item type computed by MediumConverter.Convert from that same
 * medium, the fixed channel number, the medium itself, the manufacturer id and a constant true.
 * Because the type and the medium come from one argument, they cannot disagree. As IDataCreator,
 * CreateNewDataItem parses a stored string with GetMediumFromString and builds an item of the same
 * class on this instance's collection.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Data;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemsChannel
{
    #region Channel0

    /// <summary>
    /// Communication channel items for channels 0 to 3; each constructor derives the item type from
    /// the medium and fixes the channel number.
    /// </summary>
    public class DataItemsChannel0 : Taldetec.Api.Data.DataItems.DataItemsChannel, IDataCreator
    {
        #region Construction

        /// <summary>
        /// A creator instance with medium OTHER and manufacturer -1, not tied to a collection.
        /// </summary>
        private DataItemsChannel0()
            : this(null, EMedium.OTHER, -1, null)
        {
        }

        /// <summary>
        /// The EMedium overload. MediumConverter.Convert derives the item type, and the unconverted
        /// medium is stored alongside it.
        /// </summary>
        public DataItemsChannel0(DataItemCollection itemCollection_, EMedium eMedium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_0, Taldetec.Api.Data.Converters.MediumConverter.Convert(eMedium_), 0,
                        eMedium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The overload for a numeric medium held as uint. Overload resolution at compile time
        /// picks Convert's uint version, matching this parameter.
        /// </summary>
        public DataItemsChannel0(DataItemCollection itemCollection_, uint medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_0, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 0,
                        medium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// A plain int argument, such as the literal 2, binds here rather than to the uint or
        /// EMedium overload, because int is an exact match.
        /// </summary>
        public DataItemsChannel0(DataItemCollection itemCollection_, int medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_0, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 0,
                        medium_, manufactureId_, true, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        /// <summary>
        /// Only the category is copied from dataParams_. The manufacturer id and validity are
        /// fixed, so a value read back does not keep either.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            // Null when the string cannot be read as a medium, in which case no item is created.
            object convertedVal = GetMediumFromString(dataParams_.ValueAsString);
            if (convertedVal != null)
            {
                // An unrecognised value falls back to OTHER.
                EMedium eMedium = convertedVal.GetEnumValue(EMedium.OTHER, true);
                // The new item always gets manufacturer -1 and is always valid; the validity in
                // dataParams_ is not used.
                newItem = new DataItemsChannel0(base.ItemCollection, eMedium, -1, dataParams_.Category);
            }
            // Null means the string gave no medium, and the caller gets no item.
            return newItem;
        }
        #endregion IDataCreator
    }
    #endregion Channel0

    #region Channel1

    /// <summary>
    /// Same as DataItemsChannel0, but bound to id CommChannel_1 and channel 1.
    /// </summary>
    public class DataItemsChannel1 : Taldetec.Api.Data.DataItems.DataItemsChannel, IDataCreator
    {
        #region Construction

        /// <summary>
        /// Public here, unlike channel 0, so this type can be constructed directly.
        /// </summary>
        public DataItemsChannel1()
            : this(null, EMedium.OTHER, -1, null)
        {
        }

        /// <summary>
        /// Channel 1 and CommChannel_1 are fixed for every overload of this class; only the medium,
        /// manufacturer and category vary.
        /// </summary>
        public DataItemsChannel1(DataItemCollection itemCollection_, EMedium eMedium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_1, Taldetec.Api.Data.Converters.MediumConverter.Convert(eMedium_), 1,
                        eMedium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The uint medium reaches both MediumConverter.Convert and the base unchanged.
        /// </summary>
        public DataItemsChannel1(DataItemCollection itemCollection_, uint medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_1, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 1,
                        medium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// An int medium takes Convert's int overload.
        /// </summary>
        public DataItemsChannel1(DataItemCollection itemCollection_, int medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_1, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 1,
                        medium_, manufactureId_, true, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            object convertedVal = GetMediumFromString(dataParams_.ValueAsString);
            if (convertedVal != null)
            {
                EMedium eMedium = convertedVal.GetEnumValue(EMedium.OTHER, true);
                // Items created from a string always carry manufacturer -1, whatever the creator
                // instance was built with.
                newItem = new DataItemsChannel1(base.ItemCollection, eMedium, -1, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }
    #endregion Channel1

    #region Channel2

    /// <summary>
    /// Same as DataItemsChannel0, but bound to id CommChannel_2 and channel 2.
    /// </summary>
    public class DataItemsChannel2 : Taldetec.Api.Data.DataItems.DataItemsChannel, IDataCreator
    {
        #region Construction

        /// <summary>
        /// This creator instance has medium OTHER and manufacturer -1, and is not tied to a
        /// collection.
        /// </summary>
        public DataItemsChannel2()
            : this(null, EMedium.OTHER, -1, null)
        {
        }

        /// <summary>
        /// The item type comes from MediumConverter.Convert on the same medium that is stored.
        /// </summary>
        public DataItemsChannel2(DataItemCollection itemCollection_, EMedium eMedium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_2, Taldetec.Api.Data.Converters.MediumConverter.Convert(eMedium_), 2,
                        eMedium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The uint overload, for a medium given as an unsigned code.
        /// </summary>
        public DataItemsChannel2(DataItemCollection itemCollection_, uint medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_2, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 2,
                        medium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The int overload, which also catches int literals.
        /// </summary>
        public DataItemsChannel2(DataItemCollection itemCollection_, int medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_2, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 2,
                        medium_, manufactureId_, true, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            object convertedVal = GetMediumFromString(dataParams_.ValueAsString);
            if (convertedVal != null)
            {
                EMedium eMedium = convertedVal.GetEnumValue(EMedium.OTHER, true);
                // An unrecognised medium becomes OTHER, and a channel 2 item is still created.
                newItem = new DataItemsChannel2(base.ItemCollection, eMedium, -1, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }
    #endregion

    #region Channel3

    /// <summary>
    /// Same as DataItemsChannel0, but bound to id CommChannel_3 and channel 3.
    /// </summary>
    public class DataItemsChannel3 : Taldetec.Api.Data.DataItems.DataItemsChannel, IDataCreator
    {
        #region Construction

        /// <summary>
        /// The parameterless constructor chains to the EMedium overload with OTHER, -1 and no
        /// collection or category.
        /// </summary>
        public DataItemsChannel3()
            : this(null, EMedium.OTHER, -1, null)
        {
        }

        /// <summary>
        /// Channel 3 and CommChannel_3 are fixed; the medium sets both the item type and the stored
        /// medium.
        /// </summary>
        public DataItemsChannel3(DataItemCollection itemCollection_, EMedium eMedium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_3, Taldetec.Api.Data.Converters.MediumConverter.Convert(eMedium_), 3,
                        eMedium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The uint overload, which passes the code to Convert and to the base unchanged.
        /// </summary>
        public DataItemsChannel3(DataItemCollection itemCollection_, uint medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_3, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 3,
                        medium_, manufactureId_, true, category_)
        {
        }

        /// <summary>
        /// The int overload, with the same channel 3 binding.
        /// </summary>
        public DataItemsChannel3(DataItemCollection itemCollection_, int medium_, int manufactureId_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.CommChannel_3, Taldetec.Api.Data.Converters.MediumConverter.Convert(medium_), 3,
                        medium_, manufactureId_, true, category_)
        {
        }
        #endregion Construction

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            object convertedVal = GetMediumFromString(dataParams_.ValueAsString);
            if (convertedVal != null)
            {
                EMedium eMedium = convertedVal.GetEnumValue(EMedium.OTHER, true);
                // The result has medium OTHER when the value is unrecognised, manufacturer -1, and
                // this instance's collection.
                newItem = new DataItemsChannel3(base.ItemCollection, eMedium, -1, dataParams_.Category);
            }
            return newItem;
        }
        #endregion IDataCreator
    }
    #endregion
}
