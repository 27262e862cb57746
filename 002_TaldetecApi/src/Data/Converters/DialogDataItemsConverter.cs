using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.PropertyGrid;

namespace Taldetec.Api.Data.Converters
{
    /// <summary>
    /// Converter of a data item set shown in a parameter dialog (property grid): the set
    /// expands to one row per data item it holds.
    /// </summary>
    public class DialogDataItemsConverter : ExpandableObjectConverter
    {
        #region methods

        public override bool GetPropertiesSupported(ITypeDescriptorContext context_)
        {
            return true;
        }

        /// <summary>
        /// One DataItemPropertyDescriptor per item of the set, named after the item id.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context_, object value_, Attribute[] attributes_)
        {
            var rows = new List<PropertyDescriptor>();
            DataItemsSet set = value_ as DataItemsSet;
            if (set != null)
            {
                foreach (DataItem item in set.Items)
                {
                    if (item != null)
                    {
                        rows.Add(new DataItemPropertyDescriptor(item, item.Id.ToString()));
                    }
                }
            }

            return new PropertyDescriptorCollection(rows.ToArray());
        }

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            DataItemsSet set = value_ as DataItemsSet;
            if (destType_ == typeof(string) && set != null)
            {
                return set.TranslatedName;
            }

            return base.ConvertTo(context_, culture_, value_, destType_);
        }

        #endregion
    }
}
