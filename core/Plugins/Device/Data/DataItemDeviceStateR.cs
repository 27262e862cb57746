/*
 * Wraps the alarm record integer as a read-only device-state item whose value is read as a
 * combination of EState flags. ToString turns a single named value into fixed text through
 * TranslateFunct and splits a combined value into its named bits plus a numeric remainder. The
 * nested translation class hands that same function to the enum translation attribute.
 * CreateNewDataItem converts stored text to an int and builds a new item in this item's
 * collection.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Common.Attributes;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Tools;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Read-only device error state taken from the alarm record. Its value is a flags integer.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemDeviceStateR : DataItemInteger, IDataCreator
	{
		[TranslateEnum(typeof(TranslateNestedInternal))]
		[Flags]
		public enum EState
		{
			/// <summary>
			/// Bits with values 1 and 2 have no name, so ToString reports them only inside the
			/// trailing number.
			/// </summary>
			None				= 0b0000,
			PowerLow			= 0b0100,
			PermanentError		= 0b1000,
			TemporaryError		= 0b1_0000,
		}

		/// <summary>
		/// Parameterless constructor: no collection, value 0 and an invalid state.
		/// </summary>
		private DataItemDeviceStateR() :
			this(	null,
					0,
					false,
					null)
		{
		}

		public DataItemDeviceStateR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.mbusAlarmRecord,
					value_,
					isValid_,
					category_)
		{
            SetUIState(EUiState.ReadOnly, true);
		}

		/// <summary>
		/// Translates exactly one named value. A combination such as PowerLow|PermanentError (12)
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static string TranslateFunct(EState value_)
		{
			string result;
			switch(value_)
			{
			case EState.None				: result = "No errors"; break;
			case EState.PowerLow			: result = "Power low"; break;
			case EState.PermanentError		: result = "Permanent error"; break;
			case EState.TemporaryError		: result = "Temporary error"; break;
			default: throw new ArgumentOutOfRangeException("value_");
			}
			return result;
		}

		class TranslateNestedInternal : EnumTranslation<EState>
		{
			protected override TranslateEnum TranslateEnumHandler
			{
				get {return TranslateFunct;}
			}
		}

        /// <summary>
        /// A value with several bits set lists each named bit; unnamed bits are appended as a number.
        /// </summary>
        public override string ToString()
        {
            // Enum.IsDefined matches only exact named values, so 0 gives "No errors" while 12
            // falls through to the bit loop.
            object tmp = Enum.ToObject(typeof(EState), ItemValue);
            if (Enum.IsDefined(typeof(EState), tmp))
            {
                return TranslateFunct((EState)tmp);
            }
            int flags = ItemValue;
            string result = null;
            // Example: 13 (0b1101) matches 4, then 8, leaving 1, and yields "Power low, Permanent
            // error, 1".
            foreach (EState state in new[] { EState.PowerLow, EState.PermanentError, EState.TemporaryError })
            {
                if ((flags & (int)state) != 0)
                {
                    result = (null == result) ? TranslateFunct(state) : result + ", " + TranslateFunct(state);
                    // Clearing each matched bit leaves only unnamed bits in flags for the numeric
                    // tail.
                    flags &= ~(int)state;
                }
            }
            if (0 != flags)
            {
                result = (null == result) ? flags.ToString() : result + ", " + flags.ToString();
            }
            return result;
        }

        public override string TranslatedName
		{
			get {return base.Name;}
		}

		public override string Description
		{
			// Shows the raw integer, so 12 reads "DeviceState 12".
			get {return string.Format("DeviceState {0}", ItemValue);}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString sValue = dataParams_.ValueAsString;
            // A null conversion result makes this return null, and callers must handle that
            // missing item.
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // The direct cast requires the converter to return a boxed int. Any other type
                // throws InvalidCastException.
                result = new DataItemDeviceStateR(ItemCollection, (int)tResult, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        #endregion
    }
}
