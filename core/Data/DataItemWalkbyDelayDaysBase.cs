using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Common.Attributes;


namespace Taldetec.Data
{
    /// <summary>
    /// Walk by delay [days]
    /// </summary>
    [IntegerValueCheckerMainAttribute
    (
        MinValue = 0,
        MaxValue = 192,
        MaxSymbols = 3,
        RegexValue = "[0-9]{1,3}"
    ),
    IntegerValueChecker1Attribute
    (
        MinValue = 0,
        MaxValue = 192,
        MaxSymbols = 3,
        RegexValue = "[0-9]{1,3}"
    ),
    IntegerValueChecker2Attribute
    (
        MinValue = 0,
        MaxValue = 16,
        MaxSymbols = 2,
        RegexValue = "[0-9]{1,3}"
    )]
    public class WalkByDelayDaysChecker : ValueChecker
    {
    }

    /// <summary>
    /// Class DataItemWalkbyDelayDaysR
    /// </summary>
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemWalkbyDelayDaysR : DataItemWalkbyDelayDaysBase,
                                                IDataCreator
    {
        /// <summary>
        /// Private placeholder constructor with null collection and category, zero value and
        /// invalid flag.
        /// </summary>
        private DataItemWalkbyDelayDaysR()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemWalkbyDelayDaysR"/> class.
        /// </summary>
        public DataItemWalkbyDelayDaysR(DataItemCollection itemCollection_, int value_,
            bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.R_WALK_BY_DELAY_DAYS, value_, isValid_, category_)
        {
            // Upgrades of a valid delay value are locked; editing is left to the base class
            // default.
            this.SetUIState(EUiState.LOCK_VALID_UPGRADE, true);
        }

        /// <summary>
        /// Create proper DataItem object using given collection of parameters.
        /// </summary>
        /// <param name="dataParams_">collection of parameters for object creation</param>
        /// <returns>DataItem object or null if can not create</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem dataItem = null;

            DbString intValueString = dataParams_.ValueAsString;

            // Conversion is done by the base class; a null result leaves the item uncreated.
            object objectX = base.ConvertFromString(intValueString);
            if (objectX != null)
            {
                // Relies on the conversion returning a boxed int; the checker attributes limit the
                // main range to 0..192, three digits.
                int intValue = (int)objectX;

                dataItem = new DataItemWalkbyDelayDaysR(base.ItemCollection, intValue, dataParams_.Valid, dataParams_.Category);
            }

            // Null is returned when the stored text cannot be converted, so callers must check for
            // it.
            return dataItem;
        }
    }
}
