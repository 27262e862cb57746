/*
 * A hidden, read-only algorithm-control item with id AlgorithmControlIR. CreateFromString builds
 * it from a stored string by converting the string to an int and then expanding its bits into
 * children.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;


namespace Taldetec.Plugins.Device.caloric.Data
{
    [Serializable]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemAlgorithmControlIR : DataItemAlgorithmControlBase
    {
        /// <summary>
        /// Yields a zero-valued, invalid item with no collection or category.
        /// </summary>
        private DataItemAlgorithmControlIR() : this(null, 0, false, null) {}


        public DataItemAlgorithmControlIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmControlIR, value_, valid_, category_)
        {
            SetUIState(EUiState.Hidden, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public static DataItemAlgorithmControlIR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
        {
            DataItemAlgorithmControlIR res = null;

            // Create value
            Type type = typeof(DataItemAlgorithmControlIR);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            // A null conversion result makes the factory return null; any non-null result must be
            // a boxed int, or the cast below throws.
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                int intValue = (int)value;

                res = new DataItemAlgorithmControlIR(icollection_, intValue, isValid_, category_);
                // The constructor does not build children, so skipping this call leaves the item
                // without bit children.
                res.CreateChildren(dependencies_);
            }

            return res;
        }
    }
}
