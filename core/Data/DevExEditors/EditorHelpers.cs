/*
 * Helpers that adapt the application's data item values for DevExpress editors. They build display
 * text with a measure unit, unwrap property-grid rows into edit values or their data items, and
 * fill a combo box from a type converter's standard values. Inputs that are not the expected data
 * item types are passed through unchanged, or ignored in the case of the combo filler.
 */
namespace Taldetec.Data.DevExEditors
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.PropertyGrid;

    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// Вспомогательные методы для редакторов
    /// </summary>
    internal static class EditorHelpers
    {
        /// <summary>Описания обработчика Получить текст для отображения</summary>
        public delegate string HandlerGetDisplayText(FormatInfo format_, object editValue_);


        /// <summary>
        /// Добавить единицу измерения к текстовому значению
        /// </summary>
        /// <param name="handlerGetDisplayText">функтор возвращающий текст</param>
        /// <param name="format_">данные форматирования</param>
        /// <param name="editValue_">значение</param>
        /// <returns>Строка сожержащая значение c единицей измерения</returns>
        public static string AddMeasureUnit(HandlerGetDisplayText handlerGetDisplayText, FormatInfo format_, object editValue_)
        {
            // The handler is checked first, so a null handler throws even for values that are not
            // data items.
            if (handlerGetDisplayText == null)
                throw new ArgumentNullException("handlerGetDisplayText");

            string dispText;
            // A data item is first turned into text by its TypeDescriptor converter, using the
            // current culture and a property-grid context, and the handler then formats that text.
            var item = editValue_ as DataItemValueBase;
            if (item != null)
            {
                var converter = TypeDescriptor.GetConverter(item);
                var context = new DescriptorContextPg(item);

                var valueString = (string)converter.ConvertTo(context, CultureInfo.CurrentCulture, item, typeof(string));

                // получить текст, который показывает DevExpress
                var training = handlerGetDisplayText(format_, valueString);

                // добавить Unit
                var measureUnit = item.MeasureUnit;
                // Suppose the handler returns "12.5" and the unit is "mm": the result is "12.5
                // mm". With no unit, the converter's string is returned as is and the handler's
                // text is discarded.
                if (!string.IsNullOrEmpty(measureUnit))
                    dispText = string.Format("{0} {1}", training, measureUnit);
                else
                    dispText = valueString;
            }
            else
                dispText = handlerGetDisplayText(format_, editValue_);

            return dispText;
        }


        public static object ConvertToEditValue(object value_)
        {
            var dataItemPropRow = value_ as DataItemPropertyDescriptorRow;
            // A property-grid row becomes its string form; anything else, null included, is
            // returned unchanged.
            var result = dataItemPropRow != null ? dataItemPropRow.ConvertValueToString() : value_;
            return result;
        }


        public static object ConvertToEditValueAsDataItem(object value_)
        {
            var dataItemPropRow = value_ as DataItemPropertyDescriptorRow;
            // Unwraps a row the same way as ConvertToEditValue, but yields the row's data item
            // instead of its string.
            var result = dataItemPropRow != null ? dataItemPropRow.DataItem : value_;
            return result;
        }


        public static void FillDefaultValues(RepositoryItemComboBox riComboBox_, object editValue_)
        {
            var item = editValue_ as DataItemValueBase;
            if (item != null)
            {
                var converter = TypeDescriptor.GetConverter(item);
                var context = new DescriptorContextPg(item);

                // Only converters that report standard values change the combo; otherwise the
                // existing items are kept.
                if (converter.GetStandardValuesSupported())
                {
                    // BeginUpdate and EndUpdate wrap the clear and the refill so the combo updates
                    // once. If the converter returns null standard values, the combo is left
                    // empty.
                    riComboBox_.BeginUpdate();
                    {
                        riComboBox_.Items.Clear();
                        var standardValues = converter.GetStandardValues(context);
                        if (standardValues != null)
                            riComboBox_.Items.AddRange(standardValues);
                    }
                    riComboBox_.EndUpdate();
                }
            }
        }
    }
}
