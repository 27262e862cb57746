/*
 * Marker without data for properties and fields; it may be applied several times to the same
 * member.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class NoCloneAttribute : Attribute
    {
        public NoCloneAttribute()
        {
        }
    }
}
