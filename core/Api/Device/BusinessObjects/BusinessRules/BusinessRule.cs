namespace Taldetec.Api.Device.BusinessObjects.BusinessRules
{
    /// <summary>
    /// §47 TABELLE B-71
    /// </summary>
    public abstract class BusinessRule
    {
        /// <summary>
        /// Default message: the property name followed by " ist nicht gültig".
        /// </summary>
        protected BusinessRule(string propertyName_)
        {
            PropertyName = propertyName_;
            ErrorMessage = propertyName_ + " ist nicht gültig";
        }

        /// <summary>
        /// Chains to the first constructor so PropertyName is set, then replaces the default
        /// message.
        /// </summary>
        protected BusinessRule(string propertyName_, string errorMessage_):this(propertyName_)
        {
            ErrorMessage= errorMessage_;
        }
        
        protected string PropertyName { get; set; }

        protected internal string ErrorMessage { get; set; }

        /// <summary>
        /// Ermöglicht den Zugriff auf den Wert der Eigenschaft PropertyName von ggf. unbekanntem Objekttyp.
        /// Getter wird aufgerufen
        /// </summary>
        protected object GetPropertyValue(BusinessObject businessObject_)
        {
            // Looks up the runtime type by name, case-sensitive and public properties only. If no
            // matching property exists, GetProperty returns null and this line throws a
            // NullReferenceException.
            return businessObject_.GetType().GetProperty(PropertyName).GetValue(businessObject_, null);
        }

        /// <summary>
        /// Abstrakte Schnittstelle zum Prüfen ein BusinessObjektes auf Plausibilität
        /// </summary>
        public abstract bool Validate(BusinessObject businessObject_);
    }
}
