/*
 * Property attribute with two flags, DoNotCopy and OnlyIfSameType. The parameterless form sets
 * DoNotCopy true and OnlyIfSameType false, as does the two-argument form when given a single true
 * argument.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DoNotCopyAttribute : Attribute
    {
        public bool DoNotCopy { get; set; }
        public bool OnlyIfSameType { get; set; }

        public DoNotCopyAttribute()
        {
            DoNotCopy = true;
            OnlyIfSameType = false;
        }

        public DoNotCopyAttribute(bool doNotCopy_, bool onlyIfSameType_ = false)
        {
            DoNotCopy = doNotCopy_;
            OnlyIfSameType = onlyIfSameType_;
        }
    }
}
