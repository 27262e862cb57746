/*
 * A hidden, read-only algorithm-settings item with id AlgorithmSettingsIR. CreateFromString
 * converts a stored string to an int, constructs the item and then splits its bits into algorithm
 * and flag children.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;


namespace Taldetec.Plugins.Device.caloric.Data
{

    [Serializable]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemAlgorithmSettingsIR : DataItemAlgorithmSettingsBase
    {
        /// <summary>
        /// Yields a zero-valued, invalid item with no collection or category.
        /// </summary>
        private DataItemAlgorithmSettingsIR() : this(null, 0, false, null) { }


        public DataItemAlgorithmSettingsIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmSettingsIR, value_, valid_, category_)
        {
            SetUIState(EUiState.Hidden, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public static DataItemAlgorithmSettingsIR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
        {
            DataItemAlgorithmSettingsIR res = null;

            // Create value
            Type type = typeof(DataItemAlgorithmSettingsIR);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            // A null conversion result makes the factory return null; a non-null result must be a
            // boxed int, or the cast below throws.
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                int intValue = (int)value;

                res = new DataItemAlgorithmSettingsIR(icollection_, intValue, isValid_, category_);
                // The constructor does not build children, so this call is what creates the
                // algorithm and flag items.
                res.CreateChildren(dependencies_);
            }

            return res;
        }
    }
}
