/*
 * A visible, read-only algorithm-control item with id AlgorithmControlR; unlike the IR variant it
 * is not hidden. CreateFromString converts a stored string to an int, constructs the item and
 * expands its bits.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;


namespace Taldetec.Plugins.Device.caloric.Data
{
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemAlgorithmControlR : DataItemAlgorithmControlBase
    {
        /// <summary>
        /// Yields a zero-valued, invalid item with no collection or category.
        /// </summary>
        private DataItemAlgorithmControlR() : this(null, 0, false, null) { }


        public DataItemAlgorithmControlR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmControlR, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public static DataItemAlgorithmControlR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
        {
            DataItemAlgorithmControlR res = null;

            // Create value
            Type type = typeof(DataItemAlgorithmControlR);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            // Returns null when the conversion yields null; otherwise the result must unbox as an
            // int.
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                int intValue = (int)value;

                res = new DataItemAlgorithmControlR(icollection_, intValue, isValid_, category_);
                // Required after construction, because the constructor does not create the bit
                // children.
                res.CreateChildren(dependencies_);
            }

            return res;
        }
    }
}
