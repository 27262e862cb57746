/*
 * Declares two read-only KCHF data items for the device plugin. DataItemWeightingFactorKchfR holds
 * the double factor and inherits range checking, two-place rounding and the conversion of older
 * values from DataItemWeightingFactorKchfBase. DataItemWeightingFactorKchfValueIR is a separate
 * integer item, hidden from browsing and the UI, with a fixed untranslated name and description.
 * Both constructors fix their EDataItem id, so callers supply only the collection, value, validity
 * and category.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// KCHF weighting factor
    /// </summary>
    [Serializable]
	[ReadOnly(true)]
    public class DataItemWeightingFactorKchfR : DataItemWeightingFactorKchfBase
    {
		/// -------------------------------------------------------------------------------------------
		/// <summary>
		/// Cannot be used outside
		/// </summary>
		/// -------------------------------------------------------------------------------------------
		private DataItemWeightingFactorKchfR() : this(null, 0, false, null)
        { }

        /// -------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemWeightingFactorKchfR"/> class
        /// </summary>
        /// -------------------------------------------------------------------------------------------
        public DataItemWeightingFactorKchfR(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorKchfR, value_, valid_, category_)
        {
            // Sets the runtime read-only UI state in addition to the class-level [ReadOnly]
            // attribute.
            SetUIState(EUiState.ReadOnly, true);
        }
    }

    /// <summary>
    /// Integer companion to the KCHF factor. It derives from DataItemInteger rather than the KCHF
    /// base, so the 0.8–1.67 check, the divide-by-100 conversion and the two-place rounding do not
    /// apply to its value.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemWeightingFactorKchfValueIR : DataItemInteger
    {
        /// -------------------------------------------------------------------------------------------
        /// <summary>
        /// Cannot be used outside
        /// </summary>
        /// -------------------------------------------------------------------------------------------
        private DataItemWeightingFactorKchfValueIR() : this(null, 0, false, null)
        { }

        /// -------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemWeightingFactorKchfValueIR"/> class
        /// </summary>
        /// -------------------------------------------------------------------------------------------
        public DataItemWeightingFactorKchfValueIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorKchfValueIR, value_, valid_, category_)
        {
            // Visible false matches the class-level [Browsable(false)], and read-only is set after
            // hiding.
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Returns a fixed name instead of a MultiLang lookup, so it is the same in every language.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return "WeightingFactorKchfValue";
            }
        }

        public override string Description
        {
            get
            {
                return "Weighting Factor Kchf Value";
            }
        }
    }
}
