namespace Taldetec.Api.Data.Converters
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.PropertyGrid;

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
        /// One DataItemPropertyDescriptor per item of the set, named after the item id (a second
        /// item with the same id gets its place in the set added, so each name is unique).
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context_, object value_, Attribute[] attributes_)
        {
            var rows = new List<PropertyDescriptor>();
            var names = new HashSet<string>();
            DataItemsSet set = value_ as DataItemsSet;
            if (set != null)
            {
                for (int i = 0; i < set.Count; i++)
                {
                    DataItem item = set[i];
                    if (item == null)
                    {
                        continue;
                    }

                    string name = item.Id.ToString();
                    if (!names.Add(name))
                    {
                        name += "_" + i;
                        names.Add(name);
                    }

                    rows.Add(new DataItemPropertyDescriptor(item, name));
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
