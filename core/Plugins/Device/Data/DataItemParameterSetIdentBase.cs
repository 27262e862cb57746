/*
 * Provides the shared base for parameter set ident items: a byte-array value shown through
 * ByteArrayConverter. It has a fixed description and uses the item's Name as its display name.
 * Subclasses choose the concrete EDataItem id and UI flags.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.Converters;
    using Api.Data.DataItems;
    using System;
    using System.ComponentModel;

    [Serializable]
    [TypeConverter(typeof(ByteArrayConverter))]
    public abstract class DataItemParameterSetIdentBase : DataItemByteArray
    {
        /// <summary>
        /// Forwards the caller's item id unchanged, so each subclass decides which EDataItem it
        /// represents.
        /// </summary>
        protected DataItemParameterSetIdentBase(DataItemCollection itemCollection_, EDataItem dataItemId_, byte[] value_, bool isValid_,
                                                DataItemCategory category_)
            : base(itemCollection_, dataItemId_, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        public override string Description
        {
            get
            {
                return "Parameter Set Ident Bytes";
            }
        }
    }
}
