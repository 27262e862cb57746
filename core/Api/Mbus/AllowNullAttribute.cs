namespace Taldetec.Api.Mbus
{
    using System;

    /// <summary>
    /// Marks a parameter that accepts null (net48 lacks the framework's own attribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public sealed class AllowNullAttribute : Attribute
    {
    }
}
