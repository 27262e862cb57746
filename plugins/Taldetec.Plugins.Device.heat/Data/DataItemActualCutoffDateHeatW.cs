namespace Taldetec.Plugins.Device.heat.Data
{
    using System;
    using Taldetec.Api.Data;
    using Taldetec.Data.Editors.CutOffDate;
    using System.ComponentModel;
    using System.Drawing.Design;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Oem;

    /// <summary>
    /// Data item - Actual Cut-off Date - Writeable.
    /// </summary>
    [Serializable]
    [Editor(typeof(CutOffDateEditor), typeof(UITypeEditor))]
    public class DataItemActualCutoffDateHeatW : DataItemActualCutoffDateBase, IDataCreator
    {
        /// <summary>
        /// Standard private constructor.
        /// Sets Id and default Name.
        /// </summary>
        private DataItemActualCutoffDateHeatW()
            : this(null, TaldetecDateOnly.GetEmpty(), false, null)
        {
        }

        /// <summary>
        /// Constructor for new value.
        /// </summary>
        /// <param name="itemCollection_">Collection owner of this object.</param>
        /// <param name="value_">Value of Data item.</param>
        /// <param name="isValid_">Validity flag < true - a valid, false - an invalid>.</param>
        /// <param name="category_">DataItem category.</param>
        public DataItemActualCutoffDateHeatW(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ActualCutoffDate_HeatW, value_, isValid_, category_)
        {
            // This item hides the cut-off option and does not allow the cut-off to be turned off.
            this.IsCutoffVisible = false;
            this.IsCutoffDisablingAllowed = false;
        }

        /// <summary>
        /// Creates a data item of the type corresponding to the called instance
        /// using the supplied parameters.
        /// </summary>
        /// <param name="dataParams_">Dat item parameters.</param>
        /// <returns>New <seealso cref="DataItem"/> instance.</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem retVal = null;

            // Convert value from database.
            DbString valueString = dataParams_.ValueAsString;
            // A stored value that cannot be converted gives null, and in that case no item is
            // created.
            object value = this.ConvertFromString(valueString);

            if (value != null)
            {
                // The new item joins this instance's collection; only the value, validity and
                // category come from the stored data.
                retVal = new DataItemActualCutoffDateHeatW(this.ItemCollection, (TaldetecDateTime)value, dataParams_.Valid, dataParams_.Category);
            }

            return retVal;
        }
    }
}
