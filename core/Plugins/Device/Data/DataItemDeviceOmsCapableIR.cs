/*
 * Defines a hidden, read-only flag telling whether a device is OMS capable, stored as the integer
 * 1 or 0 under DeviceOmsCapable. ToString and Description render that integer. CreateNewDataItem
 * accepts a parsed bool or integer from stored text and, unlike its siblings, always returns a new
 * item, falling back to false when nothing usable is parsed.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
	using Taldetec.Api.Data;
	using Taldetec.Api.Data.DataItems;
	using Taldetec.Api.Extensions;
    using Taldetec.Api.Data.Interfaces;

    [Serializable]
	[Browsable(false)]
    [ReadOnly(true)]
    public class DataItemDeviceOmsCapableIR : DataItemInteger, IDataCreator
	{
		private DataItemDeviceOmsCapableIR() :
			this(	null,
					false,
					false,
					null)
		{
		}

		/// <summary>
		/// Maps the bool to 1 for true and 0 for false, because the base class stores an integer.
		/// </summary>
		public DataItemDeviceOmsCapableIR(DataItemCollection itemCollection_, bool isCapable_, bool isValid_, DataItemCategory category_) :
			base(itemCollection_,
					EDataItem.DeviceOmsCapable,
					isCapable_ ? 1 : 0,
					isValid_,
					category_)
		{
            SetUIState(EUiState.Editable, false);
            SetUIState(EUiState.ReadOnly, true);
		}

		public override string ToString()
		{
			// For example, ItemValue 0 with Valid false gives "IsNotOmsCapable<Invalid>", and
			// ItemValue 1 with Valid true gives "IsOmsCapable".
			string result = string.Format("Is{0}OmsCapable{1}", ItemValue != 0 ? "" : "Not", Valid ? "" : "<Invalid>");
			return result;
		}

		public override string TranslatedName
		{
			get {return base.Name;}
		}

		public override string Description
		{
			get {return string.Format("OmsCapable {0}", ItemValue);}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            bool bo = false;

            // The parsed value is tried first as a bool, then as an integer where any non-zero
            // number counts as capable, so an integer 5 gives true. A null or other result leaves
            // the flag false.
            if (null != tResult)
            {
                if (!tResult.CastToType(out bo))
                {
                    int io;
                    if (tResult.CastToType(out io))
                    {
                        bo = io != 0;
                    }
                }
            }

            // Created even when parsing failed, so callers get a not-capable item rather than
            // null.
            DataItem result = new DataItemDeviceOmsCapableIR(ItemCollection, bo, dataParams_.Valid, dataParams_.Category);
            return result;
        }

        #endregion
	}
}
