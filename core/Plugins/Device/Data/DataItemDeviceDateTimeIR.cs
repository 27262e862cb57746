/*
 * Defines a hidden variant of DataItemDeviceDateTimeR. It inherits the DeviceDateTime key, the
 * read-only state and the time-part handling from that class, and also clears the editable flag.
 * Its CreateNewDataItem hides the base method and parses text with the converter found for its own
 * runtime type.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Device.Data;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;

    [Serializable]
    [ReadOnly(true)]
    [Browsable(false)]
    [Taldetec.Api.Common.Attributes.CompareIgnore]
    public class DataItemDeviceDateTimeIR : DataItemDeviceDateTimeR
    {

        private DataItemDeviceDateTimeIR() :
            this(null,
             TaldetecDateTime.GetEmpty(),
             false,
             null)
        {
        }

        /// <summary>
        /// The base constructor fixes the key and sets ReadOnly; this constructor only adds the
        /// non-editable flag.
        /// </summary>
        public DataItemDeviceDateTimeIR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
            base(itemCollection_,
                    value_,
                    isValid_,
                    category_)
        {
            SetUIState(EUiState.Editable, false);
        }
        #region IDataCreator

        /// <summary>
        /// Because this hides the base method instead of overriding it, and the class does not
        /// re-list IDataCreator, calls through IDataCreator reach the base version; that version
        /// also builds a DataItemDeviceDateTimeIR.
        /// </summary>
        public new DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            var converter = TypeDescriptor.GetConverter(this.GetType());
            // A conversion result that is not a TaldetecDateTime becomes null through the as cast,
            // so no item is created.
            var dataVal = converter.ConvertFrom(dataParams_.ValueAsString) as TaldetecDateTime;

            // default(TaldetecDateTime) is null here, since the as cast needs a reference type, so
            // this skips creation when no date was parsed.
            if (dataVal != default(TaldetecDateTime))
            {
                result = new DataItemDeviceDateTimeIR(ItemCollection, dataVal, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
        #endregion
    }
}
