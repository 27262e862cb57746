// Stand-in for DevExpress (not the real library): DevExpress.XtraVerticalGrid.Data, the property
// behind each row of a property grid.
namespace DevExpress.XtraVerticalGrid.Data {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>The property a row edits and the object it belongs to.</summary>
    public class DescriptorContext : ITypeDescriptorContext {
        #region fields
        private readonly IServiceProvider _serviceProvider;
        #endregion

        #region constructors
        public DescriptorContext(PropertyDescriptor propertyDescriptor_, object instance_)
            : this(propertyDescriptor_, instance_, null) {
        }

        public DescriptorContext(PropertyDescriptor propertyDescriptor_, object instance_, IServiceProvider serviceProvider_) {
            PropertyDescriptor = propertyDescriptor_;
            Instance = instance_;
            _serviceProvider = serviceProvider_;
        }
        #endregion

        #region properties
        public IContainer Container { get { return null; } }
        public object Instance { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
        #endregion

        #region methods
        public bool OnComponentChanging() {
            return true;
        }

        public void OnComponentChanged() {
        }

        public object GetService(Type serviceType_) {
            if (serviceType_ == typeof(ITypeDescriptorContext)) {
                return this;
            }
            return _serviceProvider != null ? _serviceProvider.GetService(serviceType_) : null;
        }
        #endregion
    }

    /// <summary>Finds the property behind a row by its FieldName.</summary>
    public class PGridDataModeHelper {
        #region fields
        private readonly Dictionary<string, DescriptorContext> _contexts = new Dictionary<string, DescriptorContext>();
        #endregion

        #region methods
        /// <summary>The context of the row with this FieldName, or null.</summary>
        public DescriptorContext GetDescriptorContext(string fieldName_) {
            DescriptorContext context;
            if (fieldName_ == null || !_contexts.TryGetValue(fieldName_, out context)) {
                return null;
            }
            return context;
        }

        internal void Add(string fieldName_, DescriptorContext context_) {
            _contexts[fieldName_] = context_;
        }

        internal void Clear() {
            _contexts.Clear();
        }
        #endregion
    }
}
