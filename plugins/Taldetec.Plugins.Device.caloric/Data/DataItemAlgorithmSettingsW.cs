/*
 * An algorithm-settings item with id AlgorithmSettingsW. It sets no UI state, carries no ReadOnly
 * attribute and has no parameterless constructor. CreateFromString builds it from a stored string
 * and then expands its bits into children.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.caloric.Data
{
    [Serializable]
    public class DataItemAlgorithmSettingsW : DataItemAlgorithmSettingsBase
    {
        public DataItemAlgorithmSettingsW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmSettingsW, value_, valid_, category_) {}

        public static DataItemAlgorithmSettingsW CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, 
            DataItemDependencies dependencies_)
        {
            DataItemAlgorithmSettingsW res = null;

            // Create value
            Type type = typeof(DataItemAlgorithmSettingsW);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            // A null result makes the factory return null; a non-null result must unbox as an int.
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                int intValue = (int)value;

                res = new DataItemAlgorithmSettingsW(icollection_, intValue, isValid_, category_);
                // Children exist only after this call.
                res.CreateChildren(dependencies_);
            }

            return res;
        }
    }
}
