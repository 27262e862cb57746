/*
 * Defines a read-only settings item and a factory that turns a stored string into it. The factory
 * gets the converter registered for this type, converts the string, casts the result to int,
 * builds the item and then calls CreateChildren with the given dependencies. Unlike the IR
 * variant, it sets no hidden state.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.caloric.Data
{
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemAlgorithmSettingsR : DataItemAlgorithmSettingsBase
    {
        /// <summary>
        /// Parameterless constructor with an empty value, kept for serialization.
        /// </summary>
        private DataItemAlgorithmSettingsR() : this(null, 0, false, null) { }


        public DataItemAlgorithmSettingsR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmSettingsR, value_, valid_, category_)
        {
            // Only the read-only state is set here, so the item can still be shown.
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Returns null when no value converts; the children are built straight from the parsed
        /// integer.
        /// </summary>
        public static DataItemAlgorithmSettingsR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
        {
            DataItemAlgorithmSettingsR res = null;

            // Create value
            Type type = typeof(DataItemAlgorithmSettingsR);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                // The cast assumes the converter returns a boxed int; any other type throws here.
                int intValue = (int)value;

                res = new DataItemAlgorithmSettingsR(icollection_, intValue, isValid_, category_);
                // This call runs on the finished item, so it must come after the constructor.
                res.CreateChildren(dependencies_);
            }

            return res;
        }
    }
}
