using System;

namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Marks a parameter that accepts null (net48 lacks the framework's own attribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public sealed class AllowNullAttribute : Attribute
    {
    }
}
