namespace Taldetec.Api.Data.PropertyGrid
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Type descriptor context of a data item shown in the property grid; converters take the
    /// item from it, e.g. to offer only the enum values the item allows.
    /// </summary>
    public class DescriptorContextPg : ITypeDescriptorContext
    {
        #region fields

        private readonly DataItemValueBase _dataItemValue;
        private readonly PropertyDescriptor _propertyDescriptor;

        #endregion

        #region properties

        public DataItemValueBase DataItemValue
        {
            get { return _dataItemValue; }
        }

        public IContainer Container
        {
            get { return null; }
        }

        public object Instance
        {
            get { return _dataItemValue; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return _propertyDescriptor; }
        }

        #endregion

        #region methods

        public DescriptorContextPg(DataItemValueBase dataItemValue_, PropertyDescriptor propertyDescriptor_ = null)
        {
            _dataItemValue = dataItemValue_;
            _propertyDescriptor = propertyDescriptor_;
        }

        public object GetService(Type serviceType_)
        {
            return null;
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public void OnComponentChanged()
        {
        }

        #endregion
    }
}
