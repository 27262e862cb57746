using System;

namespace Taldetec.Api.Security.BusinessObjects.BusinessRules
{
    public class ValidateLength : BusinessRule
    {
        private int _mMin;
        private int _mMax;

        /// <summary>
        /// GetPropertyValue is called outside any try, so whatever it throws reaches the caller.
        /// </summary>
        public override bool Validate(BusinessObject businessObject_)
        {
            // Die Eigenschaft holen
            Object o = GetPropertyValue(businessObject_);
            // wenn der Wert nicht gesetzt ist, wird false zurück gegeben
            if (o != null)
            {
                // Laenge = Länge des Strings
                int laenge = o.ToString().Length;

                // Laenge innerhalb des Bereiches?
                return (laenge >= _mMin && laenge <= _mMax);
            }
            else return false;
        }

        /// <summary>
        /// Prüft ob die LÄNGE einer Eigenschaft nicht kürzer als min Zeichen und nicht länger als max Zeichen ist
        /// </summary>
        /// <param name="propertyName_">Zu prüfende Eigenschaft</param>
        /// <param name="min_">Minimale Anzahl der Zeichen</param>
        /// <param name="max_">Maximale Anzahl der Zeichen</param>
        public ValidateLength(String propertyName_,
                              int min_,
                              int max_) : base(propertyName_)
        {
            // min and max are not compared; if min is greater than max, every value fails.
            _mMin = min_;
            _mMax = max_;

            ErrorMessage = propertyName_ + " muss zwischen" + _mMin + "und " + _mMax + " Zeichen lang sein.";
        }

        /// <summary>
        /// Prüft ob die LÄNGE einer Eigenschaft nicht kürzer als min Zeichen und nicht länger als max Zeichen ist
        /// </summary>
        /// <param name="propertyName_">Zu prüfende Eigenschaft</param>
        /// <param name="min_">Minimale Anzahl der Zeichen</param>
        /// <param name="max_">Maximale Anzahl der Zeichen</param>
        /// <param name="errorMessage_">Meine eigene Fehlernachricht</param>
        public ValidateLength(String propertyName_,
                              int min_,
                              int max_,
                              String errorMessage_) : base(propertyName_, errorMessage_)
        {
            _mMin = min_;
            _mMax = max_;

            ErrorMessage = errorMessage_;
        }
    }
}
