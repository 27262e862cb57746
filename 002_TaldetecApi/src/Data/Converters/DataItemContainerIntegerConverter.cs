using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.PropertyGrid;

namespace Taldetec.Api.Data.Converters
{
    /// <summary>
    /// Converter of a compound integer (DataItemContainerInteger): its value converts like any
    /// integer item, and in a property grid it expands to one row per child item (bit).
    /// </summary>
    public class DataItemContainerIntegerConverter : IntegerConverter
    {
        #region methods

        public override bool GetPropertiesSupported(ITypeDescriptorContext context_)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context_, object value_, System.Attribute[] attributes_)
        {
            var rows = new List<PropertyDescriptor>();
            DataItemContainerInteger container = value_ as DataItemContainerInteger;
            if (container == null)
            {
                DataItemPropertyDescriptorRow row = value_ as DataItemPropertyDescriptorRow;
                if (row != null)
                {
                    container = row.DataItem as DataItemContainerInteger;
                }
            }

            if (container != null)
            {
                for (int i = 0; i < container.Count; i++)
                {
                    DataItem child = container[i];
                    if (child != null)
                    {
                        rows.Add(new DataItemPropertyDescriptorRow(container, child.Id.ToString(), child, container.ReadOnly));
                    }
                }
            }

            return new PropertyDescriptorCollection(rows.ToArray());
        }

        #endregion
    }
}
