using System;
using System.Globalization;

namespace Taldetec.Api.Security.BusinessObjects.BusinessRules
{
    public class ValidateId : BusinessRule
    {
        /// <summary>
        /// Stellt eine neue Id-Check-Regel bereit
        /// </summary>
        /// <param name="propertyName_">Auf zu prüfende Eigenschaft</param>
        public ValidateId(String propertyName_): base(propertyName_)
        {
            // Example: "UserId ist ein ungültiger identifier".
            ErrorMessage = propertyName_ + " ist ein ungültiger identifier"; 
        }

        /// <summary>
        /// Stellt eine neue Id-Check-Regel bereit
        /// </summary>
        /// <param name="propertyName_">Auf zu prüfende Eigenschaft</param>
        /// <param name="errorMessage_">Mein persönlicher Fehlertext</param>
        public ValidateId(String propertyName_, String errorMessage_) : base(propertyName_, errorMessage_)
        {
            ErrorMessage = errorMessage_; 
        }

        /// <summary>
        /// Prüft, ob etwaige positiv Ganzzahlig ist
        /// </summary>
        /// <param name="businessObject_">Zu prüfendes Objekt</param>
        /// <returns>True, falls erfolgreich, false wenn nicht</returns>
        public override bool Validate(BusinessObject businessObject_)
        {
            // Any failure returns false, including a null value, non-integer text, or a number
            // beyond int range. Example: "42" passes, "0" passes, "-1" fails, "3.5" fails.
            try
            {
                // Die Eigenschaft holen
                // Wenn dies nicht klappt, tritt ein Fehler auf, der dann aufgefangen wird.
                Object o = GetPropertyValue(businessObject_);

                // Umwandeln in String
                String stringValue = o.ToString();
                // Default integer parsing allows surrounding whitespace and a leading sign.
                int value = int.Parse(stringValue, CultureInfo.InvariantCulture);
                // wert muss größer oder gleich 0 sein
                return (value >= 0);
            }
            catch 
            {
                return false;
            }
        }
        
    }
}
