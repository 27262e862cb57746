/*
 * Defines an editable cutoff date stored under mbusActualCutoffDate. It reports whether monthly
 * walk-by mode applies by reading two other items from the owning collection: the walk-by mode bit
 * and the walk-by activity flag. Both private lookups return null when the item has no collection,
 * so a detached item always reports EState.None. CreateFromString builds an instance from text
 * through the type converter registered for this class.
 */
namespace Taldetec.Plugins.Device.Data
{
	using System;
	using System.ComponentModel;
	using Taldetec.Api.Data;
	using Taldetec.Api.Data.DataItems;
    using Taldetec.Data;
    using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

    [Serializable]
	public class DataItemActualCutoffDateW : DataItemActualCutoffDateWithEditor
	{
		private DataItemActualCutoffDateW() :
			this(null,
			 TaldetecDateOnly.GetEmpty(),
			 false,
			 null)
		{
		}

		public DataItemActualCutoffDateW(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.mbusActualCutoffDate,
					value_,
					isValid_,
					category_)
		{
		}

        /// <summary>
        /// Three outcomes are possible. The state is None when there is no walk-by mode bit or
        /// walk-by is inactive; otherwise it is Enabled when the bit is set and Disabled when it is
        /// clear.
        /// </summary>
        public override EState MonthlyWalkByModeState 
        { 
            get 
            {
                EState eState = EState.None;

                DataItemBitRFMonthlyWalkByMode dataItemBit = MonthlyWalkByModeBit;
                if (null != dataItemBit)
                {
                    bool isWalkByActive = false;

                    if (null != ItemCollection)
                    {
                        isWalkByActive = ItemCollection.IsWalkByActive();
                    }
                    else
                    {
                        DataItemBitsRFRadioSystem radioSystem = RFRadioSystem;

                        if (null != radioSystem)
                        {
                            isWalkByActive = radioSystem.IsRadioSystemWalkByOnly;
                        }
                    }

                    if (isWalkByActive)
                    {
                        // For example, with walk-by active and the bit set the state is Enabled,
                        // and with the bit cleared it is Disabled.
                        eState = dataItemBit.IsSet ? EState.Enabled : EState.Disabled;
                    }
                }

                return eState;
            } 
        }

        private DataItemBitRFMonthlyWalkByMode MonthlyWalkByModeBit 
        { 
            get 
            {
                DataItemBitRFMonthlyWalkByMode monthlyWalkByModelBit = null;

                if (null != ItemCollection)
                {
                   // The as cast gives null when the collection returns an item of another type,
                   // which the state getter treats as having no bit.
                   monthlyWalkByModelBit = ItemCollection.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
                }

                return monthlyWalkByModelBit;
            } 
        }

        private DataItemBitsRFRadioSystem RFRadioSystem
        {
            get
            {
                DataItemBitsRFRadioSystem radioSystem = null;

                if (null != ItemCollection)
                {
                    // As with the walk-by bit, a result of another type becomes null through the
                    // as cast.
                    radioSystem = ItemCollection.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
                }

                return radioSystem;
            }
        }

        public static DataItemActualCutoffDateW CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemActualCutoffDateW result = null;
            Type type = typeof(DataItemActualCutoffDateW);
            // TypeDescriptor returns the converter attached to this type or inherited from its
            // base classes, so parsing follows whatever converter the date item hierarchy
            // declares.
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(type);

            object cc;
            cc = tc.ConvertFrom(sValue_);
            
            // A null conversion result gives a null return instead of an item; any non-null result
            // must be a TaldetecDateTime, or the cast below throws.
            if (null != cc)
            {
                TaldetecDateTime idt_value = (TaldetecDateTime)cc;
                result = new DataItemActualCutoffDateW(icollection_, idt_value, isValid_, category_);
            }
            return result;
        }
	}
}
