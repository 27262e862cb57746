namespace Taldetec.Api.Data.PropertyGrid
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Property grid row of one data item: the row shows the item's translated name, category and
    /// description, carries the item's attributes (value checkers, formats) and converts through
    /// the item's type converter. The value of the row is the data item itself.
    /// </summary>
    public class DataItemPropertyDescriptor : PropertyDescriptor
    {
        #region fields

        private readonly DataItem _dataItem;

        #endregion

        #region properties

        public DataItem DataItem
        {
            get { return _dataItem; }
        }

        public DataItemValueBase DataItemValue
        {
            get { return _dataItem as DataItemValueBase; }
        }

        /// <summary>
        /// True while an entered value is finally taken over: the converters check value ranges
        /// only then, not while the user is typing (read by name, see
        /// TypeConverterHelper.GetFinishCheckMode).
        /// </summary>
        public bool FinishCheckMode { get; set; }

        public override string DisplayName
        {
            get
            {
                string name;
                try
                {
                    name = _dataItem.TranslatedName;
                }
                catch (NotImplementedException)
                {
                    name = null;
                }

                return string.IsNullOrEmpty(name) ? _dataItem.Name : name;
            }
        }

        public override string Category
        {
            get { return _dataItem.CategoryTranslatedName; }
        }

        public override string Description
        {
            get { return _dataItem.Description; }
        }

        public override bool IsReadOnly
        {
            get { return _dataItem.ReadOnly || _dataItem.IsSetReadOnlyAttribute(); }
        }

        public override bool IsBrowsable
        {
            get { return _dataItem.CategoryVisible && _dataItem.IsUIState(DataItem.EUiState.Visible) && _dataItem.IsSetBrowsableAttribute(); }
        }

        public override Type ComponentType
        {
            get { return typeof(DataItemCollection); }
        }

        public override Type PropertyType
        {
            get { return _dataItem.GetType(); }
        }

        public override TypeConverter Converter
        {
            get { return TypeDescriptor.GetConverter(_dataItem); }
        }

        #endregion

        #region methods

        public DataItemPropertyDescriptor(DataItem dataItem_, string name_)
            : base(name_, GetItemAttributes(dataItem_))
        {
            if (dataItem_ == null)
            {
                throw new ArgumentNullException("dataItem_");
            }

            _dataItem = dataItem_;
        }

        public override object GetValue(object component_)
        {
            return _dataItem;
        }

        /// <summary>
        /// Takes over an entered value: text is converted with the item's converter (ranges are
        /// checked), another data item gives its value, anything else is set as the value.
        /// </summary>
        public override void SetValue(object component_, object value_)
        {
            DataItemValueBase diValue = _dataItem as DataItemValueBase;
            if (diValue == null || IsReadOnly)
            {
                return;
            }

            object newValue = value_;
            string text = value_ as string;
            DataItemValueBase otherItem = value_ as DataItemValueBase;
            if (text != null)
            {
                bool finishCheckMode = FinishCheckMode;
                FinishCheckMode = true;
                try
                {
                    newValue = Converter.ConvertFrom(new DescriptorContextPg(diValue, this), CultureInfo.CurrentCulture, text);
                }
                finally
                {
                    FinishCheckMode = finishCheckMode;
                }
            }
            else if (otherItem != null)
            {
                if (ReferenceEquals(otherItem, diValue))
                {
                    return;
                }

                newValue = otherItem.Value;
            }

            diValue.Value = newValue;
            OnValueChanged(component_, EventArgs.Empty);
        }

        public override bool CanResetValue(object component_)
        {
            DataItemValueBase diValue = _dataItem as DataItemValueBase;
            return !IsReadOnly && diValue != null && diValue.HasChangedValue;
        }

        /// <summary>
        /// Gives the item back the value it had when it was read.
        /// </summary>
        public override void ResetValue(object component_)
        {
            if (_dataItem.UndoChange())
            {
                OnValueChanged(component_, EventArgs.Empty);
            }
        }

        public override bool ShouldSerializeValue(object component_)
        {
            DataItemValueBase diValue = _dataItem as DataItemValueBase;
            return diValue != null && diValue.HasChangedValue;
        }

        private static Attribute[] GetItemAttributes(DataItem dataItem_)
        {
            if (dataItem_ == null)
            {
                return new Attribute[0];
            }

            return TypeDescriptor.GetAttributes(dataItem_).Cast<Attribute>().ToArray();
        }

        #endregion
    }
}
