/*
 * Marks a field with a yes-or-no cloneable flag. Two attributes are equal when their flags match,
 * so equality and hashing depend only on that flag. The attribute counts as default when it is
 * cloneable.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CloneableAttribute : Attribute
    {
        private static readonly CloneableAttribute Yes = new CloneableAttribute(true);
        public static readonly CloneableAttribute No = new CloneableAttribute(false);
        /// <summary>
        /// Default aliases Yes, so IsDefaultAttribute is true exactly when the flag is true.
        /// </summary>
        private static readonly CloneableAttribute Default = Yes;
        private readonly bool _cloneable = true;

        public CloneableAttribute(bool cloneable)
        {
            _cloneable = cloneable;
        }

        private bool Cloneable
        {
            get { return _cloneable; }
        }

        public override bool Equals(object obj)
        {
            if (obj == this)
                return true;
            CloneableAttribute attr = obj as CloneableAttribute;
            return null != attr && attr.Cloneable == _cloneable;
        }

        public override int GetHashCode()
        {
            return _cloneable.GetHashCode();
        }

        public override bool IsDefaultAttribute()
        {
            return Equals(Default);
        }
    }
}
