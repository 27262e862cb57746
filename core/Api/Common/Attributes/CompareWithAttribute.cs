/*
 * Attaches a pair of EDataItem identifiers, ID and ChildId, to a class or property. Both are fixed
 * by the constructor, and the attribute may be repeated to name several pairs.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;
    using Data.DataItems;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class CompareWithAttribute : Attribute
    {
        #region BEHAVIOUR

        public CompareWithAttribute(EDataItem id, EDataItem child)
        {
            ID = id;
            ChildId = child;
        }
        #endregion

        #region PROPERTIES
        public EDataItem ID { get; private set; }
        public EDataItem ChildId { get; private set; }
        #endregion
    }
}
