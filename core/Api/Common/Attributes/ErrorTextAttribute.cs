/*
 * Carries one error text for a class or property; it is repeatable and inherited, and ErrorText
 * stays writable after construction.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ErrorTextAttribute : Attribute
    {
        public string ErrorText { get; set; }

        #region BEHAVIOUR

        public ErrorTextAttribute(string errorText_)
        {
            ErrorText = errorText_;
        }
        #endregion
    }
}
