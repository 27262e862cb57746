/*
 * Pairs an EDataItem Id with a default value of any type for a class or property. Both can be
 * passed to the constructor or set later, and the attribute is repeatable and inherited.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;
    using Data.DataItems;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class UpdateValueCheckerAttribute : Attribute
    {
        #region BEHAVIOUR

        public UpdateValueCheckerAttribute()
        {
        }

        public UpdateValueCheckerAttribute(EDataItem id, object defaultValue)
        {
            Id = id;
            DefaultValue = defaultValue;
        }
        #endregion

        #region PROPERTIES
        
        public EDataItem Id { get; set; }
        public object DefaultValue { get; set; }
        #endregion
    }
}
