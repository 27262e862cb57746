namespace Taldetec.Api.Data.PropertyGrid
{
    using System.ComponentModel;
    using System.Globalization;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Row of an item inside an expanded collection (e.g. the data of a channel). Its value is
    /// the row itself, so the editors reach the item (DataItem) and its text
    /// (ConvertValueToString) through it.
    /// </summary>
    public class DataItemPropertyDescriptorRow : DataItemPropertyDescriptor
    {
        #region fields

        private readonly bool _readOnly;

        #endregion

        #region properties

        public override bool IsReadOnly
        {
            get { return _readOnly || base.IsReadOnly; }
        }

        #endregion

        #region methods

        public DataItemPropertyDescriptorRow(IDataCollection collection_, string name_, DataItem dataItem_, bool readOnly_)
            : base(dataItem_, name_)
        {
            _readOnly = readOnly_;
        }

        public override object GetValue(object component_)
        {
            return this;
        }

        /// <summary>
        /// The item as the grid shows it, converted by the item's converter.
        /// </summary>
        public string ConvertValueToString()
        {
            DataItemValueBase diValue = DataItem as DataItemValueBase;
            object text = Converter.ConvertTo(new DescriptorContextPg(diValue, this), CultureInfo.CurrentCulture, DataItem, typeof(string));
            return text as string;
        }

        #endregion
    }
}
