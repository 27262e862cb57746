namespace Taldetec.Api.Data.Converters
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Type descriptor context for checking or converting a data item outside a property grid:
    /// the item is the instance, there is no container and no property descriptor.
    /// </summary>
    public class DataItemValidationContext : ITypeDescriptorContext
    {
        #region fields

        private readonly DataItem _dataItem;

        #endregion

        #region properties

        public IContainer Container
        {
            get { return null; }
        }

        public object Instance
        {
            get { return _dataItem; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return null; }
        }

        #endregion

        #region methods

        public DataItemValidationContext(DataItem dataItem_)
        {
            _dataItem = dataItem_;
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
