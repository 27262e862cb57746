/*
 * Type converter that renders a display-levels item as text. For a string target and a
 * DataItemHeatDisplayLevelsVirtual value, it returns the item's ToString when the item is valid
 * and its invalid-value text otherwise. Any other value or target type goes to MyIntConverter
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.heat.Data
{
    /// <summary>
    /// Shows the activated display levels as their numbers joined with "." (e.g. "0.1.5"), as
    /// DataItemHeatDisplayLevelsVirtual.ToString gives them.
    /// </summary>
    public class DisplayLevelsConverter : MyIntConverter
    {
        #region methods

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destinationType_)
        {
            DataItemHeatDisplayLevelsVirtual item = value_ as DataItemHeatDisplayLevelsVirtual;
            if ((destinationType_ == typeof(string)) && (item != null))
            {
                return item.Valid ? item.ToString() : item.GetInvalidValueRepresentation();
            }
            return base.ConvertTo(context_, culture_, value_, destinationType_);
        }

        #endregion
    }
}
