/*
 * Marker attribute carrying no data; it can be placed on classes and properties, repeated, and
 * inherited by derived classes.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class CompareIgnoreAttribute : Attribute
    {
        #region BEHAVIOUR

        public CompareIgnoreAttribute():base()
        {
        }
        #endregion
    }
}
