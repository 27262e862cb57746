using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Common.Attributes;


namespace Taldetec.Data
{
	/// <summary>
	/// Class DataItemWalkbyDaysPerSaisonIR
	/// </summary>
    [Serializable, System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(true)]
    public class DataItemWalkbyDaysPerSaisonIR : DataItemWalkbyDaysPerSaisonBase,
                                                IDataCreator
	{
        /// <summary>
        /// Parameterless constructor kept private; it passes a null collection, zero value, invalid
        /// flag and null category, so it only produces a placeholder instance.
        /// </summary>
        private DataItemWalkbyDaysPerSaisonIR()
            : this(null, 0, false, null)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DataItemWalkbyDaysPerSaisonIR"/> class.
		/// </summary>
		public DataItemWalkbyDaysPerSaisonIR(DataItemCollection itemCollection_, int value_,
			bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.I_WALK_BY_DAYS_PER_SAISON, value_, isValid_, category_)
		{
            // IR allows editing even when the value is valid, while upgrades of a valid value stay
            // locked.
            this.SetUIState(EUiState.LOCK_VALID_EDIT, false);
            // Both locks are set after the base constructor, so they override whatever UI state
            // the base assigned for this item.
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

            // The stored value arrives as text and is parsed by the base class rather than here.
            DbString intValueString = dataParams_.ValueAsString;

            // A null result means the text could not be converted; no item is built in that case.
            object objectX = base.ConvertFromString(intValueString);
            if (objectX != null)
            {
                // The cast assumes the base conversion yields a boxed int; any other type would
                // throw InvalidCastException.
                int intValue = (int) objectX;

                // The new item shares this creator's collection, so it is registered alongside the
                // item that created it.
                dataItem = new DataItemWalkbyDaysPerSaisonIR(base.ItemCollection, intValue, dataParams_.Valid, dataParams_.Category);
            }

            // Callers must handle null, returned whenever the stored text fails conversion.
            return dataItem;
        }
	}

    /// <summary>
    /// Class DataItemWalkbyDaysPerSaisonIW
    /// </summary>
    [Serializable]
    public class DataItemWalkbyDaysPerSaisonIW : DataItemWalkbyDaysPerSaisonBase,
                                                IDataCreator
    {
        private DataItemWalkbyDaysPerSaisonIW()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemWalkbyDaysPerSaisonIW"/> class.
        /// </summary>
        public DataItemWalkbyDaysPerSaisonIW(DataItemCollection itemCollection_, int value_,
            bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.I_WALK_BY_DAYS_PER_SAISON_W, value_, isValid_, category_)
        {
            // IW only unlocks editing of a valid value; unlike IR it leaves the upgrade lock as
            // the base set it.
            this.SetUIState(EUiState.LOCK_VALID_EDIT, false);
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

            object objectX = base.ConvertFromString(intValueString);
            if (objectX != null)
            {
                // Same boxed-int assumption as the IR creator.
                int intValue = (int)objectX;

                dataItem = new DataItemWalkbyDaysPerSaisonIW(base.ItemCollection, intValue, dataParams_.Valid, dataParams_.Category);
            }

            return dataItem;
        }
    }

    /// <summary>
    /// Class DataItemWalkbyDaysPerSaisonR
    /// </summary>
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemWalkbyDaysPerSaisonR : DataItemWalkbyDaysPerSaisonBase,
                                                IDataCreator
    {
        private DataItemWalkbyDaysPerSaisonR()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemWalkbyDaysPerSaisonR"/> class.
        /// </summary>
        public DataItemWalkbyDaysPerSaisonR(DataItemCollection itemCollection_, int value_,
            bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.R_WALK_BY_DAYS_PER_SAISON, value_, isValid_, category_)
        {
            // R locks upgrades of a valid value but does not touch the edit lock, in line with its
            // ReadOnly attribute.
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

            object objectX = base.ConvertFromString(intValueString);
            if (objectX != null)
            {
                int intValue = (int)objectX;

                // Valid flag and category come straight from the creation parameters, not from the
                // parsed value.
                dataItem = new DataItemWalkbyDaysPerSaisonR(base.ItemCollection, intValue, dataParams_.Valid, dataParams_.Category);
            }

            return dataItem;
        }
    }
}
