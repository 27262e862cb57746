/*
 * Links a class or property to one EDataItem through ID. The parameterless constructor leaves ID
 * at the enum's default value, and ID can be set afterwards.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;
    using Data.DataItems;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class RelatedToAttribute : Attribute
    {
        #region BEHAVIOUR

        public RelatedToAttribute()
        {
        }

        public RelatedToAttribute(EDataItem id)
        {
            ID = id;
        }
        #endregion

        #region PROPERTIES
        public EDataItem ID { get; set; }
        #endregion
    }
}
