/*
 * A spin editor for decimals that accepts data items, property-grid rows, strings and null-like
 * values as its edit value, turning each into a decimal or null before passing it to the base
 * editor. The last data item assigned is kept in ItemValueBase. Parsing falls back to zero when
 * conversion fails. When not parsing, comparison unwraps an integer data item to its item value.
 * The static constructor registers the repository item before the first instance is created.
 */
namespace Taldetec.Data.DevExEditors
{
    using System;
    using System.ComponentModel;

    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.PropertyGrid;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;


    /// <summary>
    /// Редактор для ввода десятичных (decimal) чисел
    /// </summary>
    public class SpinEditEx : SpinEdit, IDataItemValueGet
    {
        #region Constructors

        public SpinEditEx()
        {
            // Writing the base field directly gives a new editor a starting value of 0 instead of
            // null, without going through the EditValue setter.
            fEditValue = decimal.Zero;
        }


        static SpinEditEx()
        {
            RepositoryItems.RepositoryItemSpinEditEx.RegisterCustomEdit();
        }


        #endregion // Constructors



        #region Class methods

        /// <summary>Конвертировать значение в формат decimal</summary>
        /// <param name="oVal_">Входное значения произвольного типа</param>
        /// <returns>Конвертированное значение</returns>
        private static decimal ConvertToDecimal(object oVal_)
        {
            // Null gives 0, and so does any conversion exception. For example, "abc" becomes 0,
            // while "12.5" is parsed with the current culture.
            if (oVal_ == null)
                return Decimal.Zero;

            var dRes = Decimal.Zero;
            try
            {
                dRes = Convert.ToDecimal(oVal_);
            }
            catch { }

            return dRes;
        }

        #endregion // Class methods



        #region Methods

        /// <summary>Проанализировать (распарсить) значение</summary>
        /// <param name="evArgs_">Параметры события ConvertEditValue - значения события</param>
        /// <returns>Проанализированное (распарсеное) значение</returns>
        protected override object ExtractParsedValue(ConvertEditValueEventArgs evArgs_)
        {
            // If a ConvertEditValue handler has already set Handled, its value is used unchanged;
            // otherwise the value is forced to a decimal.
            if (evArgs_.Handled)
                return evArgs_.Value;

            return ConvertToDecimal(evArgs_.Value);
        }


        /// <summary>Проверить совпадение значений</summary>
        /// <param name="oVal1_">Значение №1</param>
        /// <param name="oVal2_">Значение №2</param>
        /// <param name="doParse_"></param>
        /// <returns>true - при совпадении</returns>
        protected override bool CompareEditValue(object oVal1_, object oVal2_, bool doParse_)
        {
            bool bRes;

            // Only the non-parsing comparison unwraps a DataItemInteger, comparing its ItemValue
            // with the second value through Equals.
            if (doParse_ == false)
            {
                var item1 = oVal1_ as DataItemInteger;

                if (item1 != null)
                    bRes = item1.ItemValue.Equals(oVal2_);
                else
                    bRes = base.CompareEditValue(oVal1_, oVal2_, false);
            }
            else
                bRes = base.CompareEditValue(oVal1_, oVal2_, true);

            return bRes;
        }

        #endregion // Methods



        #region Properties

        /// <summary>Значение</summary>
        [Browsable(false)]
        public override object EditValue
        {
            get { return base.EditValue; }

            set
            {
                // Null and DBNull both reach the base editor as null.
                if (value == null || value is DBNull)
                {
                    value = null;
                }
                else
                {
                    var dataItemValue = value as DataItemValueBase;
                    if (dataItemValue != null)
                    {
                        // ItemValueBase is updated only when a data item is assigned; other
                        // assignments keep the previous item. The item is converted to a decimal
                        // through its TypeDescriptor converter.
                        ItemValueBase = dataItemValue;

                        var converter = TypeDescriptor.GetConverter(ItemValueBase);
                        var temp = converter.ConvertTo(ItemValueBase, typeof(decimal));
                        value = temp;
                    }
                    else
                    {
                        var dp = value as DataItemPropertyDescriptorRow;
                        if (dp != null)
                        {
                            // If the row has no converter, the row object itself is passed to the
                            // base editor.
                            var converter = dp.Converter;
                            if (converter != null)
                            {
                                var temp = converter.ConvertTo(dp.DataItem, typeof(decimal));
                                value = temp;
                            }
                        }
                        else
                        {
                            var strVal = value as string;
                            if (strVal != null)
                            {
                                // An empty string becomes null; any other string goes through
                                // ConvertToDecimal, so text that cannot be parsed becomes 0.
                                // Values of other types, such as an int, are passed on
                                // unconverted.
                                if (string.IsNullOrEmpty(strVal))
                                    value = null;
                                else
                                    value = ConvertToDecimal(value);
                            }
                        }
                    }
                }

                base.EditValue = value;
            }
        }


        /// <summary>Тип редактора</summary>
        public override string EditorTypeName { get { return GetType().Name; } }

        /// <summary>Значение элемента</summary>
        public DataItemValueBase ItemValueBase { get; private set; }

        #endregion // Properties
    }

}
