using System;
using System.Reflection;

namespace Taldetec.Api.Database.BusinessObjects.BusinessRules
{
    public abstract class BusinessRule
    {
        #region Private Felder
        private string propertyName = string.Empty;
        private string errorMessage = string.Empty;
        #endregion Private Felder

        #region Konstruktor
        protected BusinessRule(string propertyName)
        {
            PropertyName = propertyName;
            // Default message, e.g. "Amount" gives "Amount ist nicht gültig".
            ErrorMessage = string.Format("{0} ist nicht gültig", propertyName);
        }

        /// <summary>
        /// Chains to the one-argument constructor, so the default message is set first and then
        /// replaced by the given one.
        /// </summary>
        protected BusinessRule(string propertyName, string errorMessage) : this(propertyName)
        {
            ErrorMessage = errorMessage;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gibt den Namen der Geschäftseigenschaft zurück, auf die sich die Geschäftsregel bezieht.
        /// </summary>
        protected string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; }
        }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        protected internal string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        #endregion

        #region Public Methoden

        /// <summary>
        /// Überprüft die zugrunde liegende Geschäftsregel.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <returns>Gibt true zurück, wenn die Regel erfüllt ist, andernfalls false.</returns>
        public abstract bool Validate(BusinessObject businessObject);
        #endregion

        #region Protected Methoden

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="businessObject">
        /// The business Object.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        protected object GetPropertyValue(BusinessObject businessObject)
        {
            // Looks up a public property by name on the runtime type, so derived-class properties
            // are found. If none matches, GetProperty returns null and this throws
            // NullReferenceException.
            return businessObject.GetType().GetProperty(PropertyName).GetValue(businessObject, null);
        }
        #endregion
    }
}
