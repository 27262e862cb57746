/*
 * Holds an integer under the expected-lifetime key and locks it read-only in the UI. It answers
 * unit queries through explicit interface members, so MeasureUnit and MeasureUnitPlural can be
 * reached only through IMeasureUnitGet and IMeasureUnitPluralGet references.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Read-only battery warning time in months, stored under MidafenBatteryExpectedLifetime.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemBatteryWarnTimeR : DataItemInteger, IMeasureUnitGet, IMeasureUnitPluralGet
	{
		#region Constructors

		private DataItemBatteryWarnTimeR() :
			this(null,
			 0,
			 false,
			 null)
		{
		}

		public DataItemBatteryWarnTimeR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.MidafenBatteryExpectedLifetime,
					value_,
					isValid_,
					category_)
		{
            SetUIState(EUiState.ReadOnly, true);
		}

		#endregion
		
		public override string TranslatedName
		{
			// Returns the untranslated base Name, while Description gives fixed English text.
			get {return base.Name;}
		}

		public override string Description
		{
			get {return "Battery Warning Time in Months";}
		}

        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                // The singular unit is the shared month constant, and the plural uses its genitive
                // form.
                return CommonMeasureUnits.Month;
            }
        }

        string IMeasureUnitPluralGet.MeasureUnitPlural
        {
            get
            {
                return CommonMeasureUnits.MonthPluralGenitive; // plural genitive must be in use
            }
        }
	}
}
