namespace Taldetec.Api.Security.BusinessObjects.BusinessRules
{
    /// <summary>
    /// A rule that checks one property of a security business object (users, roles, permissions)
    /// and holds the message to show when the check fails.
    /// </summary>
    public abstract class BusinessRule
    {
        #region methods
        /// <summary>
        /// Default message: the property name followed by " ist nicht gültig".
        /// </summary>
        protected BusinessRule(string propertyName_)
        {
            PropertyName = propertyName_;
            ErrorMessage = propertyName_ + " ist nicht gültig";
        }

        protected BusinessRule(string propertyName_, string errorMessage_) : this(propertyName_)
        {
            ErrorMessage = errorMessage_;
        }

        /// <summary>
        /// Reads the public property PropertyName of the object's runtime type.
        /// </summary>
        protected object GetPropertyValue(BusinessObject businessObject_)
        {
            return businessObject_.GetType().GetProperty(PropertyName).GetValue(businessObject_, null);
        }

        public abstract bool Validate(BusinessObject businessObject_);
        #endregion

        #region properties
        protected string PropertyName { get; set; }

        protected internal string ErrorMessage { get; set; }
        #endregion
    }
}
