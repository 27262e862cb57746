using System;

namespace Taldetec.Api.Security.BusinessObjects.BusinessRules
{
    public class ValidateRequired : BusinessRule
    {
        /// <summary>
        /// Prüft, ob eine bestimmte Eigenschaft gesetzt ist
        /// </summary>
        /// <param name="businessObject_">Die zu prüfende Eigenschaft</param>
        /// <returns>True, wenn Wert gesetzt, false wenn der Wert nicht gesetzt ist</returns>
        public override bool Validate(BusinessObject businessObject_)
        {
            // A null value throws in ToString and is caught as false. Only Length is checked, so "
            // " passes, and so does the int 0 as "0".
            try
            {
                // Die Eigenschaft holen
                string propertyValue = GetPropertyValue(businessObject_).ToString();
                return (propertyValue.Length > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stellt eine Regel bereit, die prüft ob die Eigenschaft gesetzt ist
        /// </summary>
        /// <param name="propertyName_">Auf zu prüfende Eigenschaft</param>
        public ValidateRequired(String propertyName_) : base(propertyName_)
        {
            ErrorMessage = propertyName_ + " ist ein Pflichtfeld";
        }

        public ValidateRequired(String propertyName_, String errorMessage_) : base(propertyName_, errorMessage_)
        {
            // ErrorMessage gets the same text that was also passed to the base constructor.
            ErrorMessage = errorMessage_;
        }
    } //of class
} //of namespace
