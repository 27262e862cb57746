using System.Collections.Generic;
using Taldetec.Api.Device.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-71
    /// Basisklasse der Geschäftsobjekte/ Entity-Objekte
    /// </summary>
    public abstract class BusinessObject
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public BusinessObject()
        {
            // Created here, so Validate can always append without a null check.
            GetValidationErrors = new List<string>();
        }

        /// <summary>
        /// Liste mit Robbustheitsfehlern
        /// Sämtliche externen, rohdateneigene Werte und Bauteilwertänderungen von Engineering
        /// werden gegen einen Satz von vereinbarten Werten überprüft. Die Robustheitstestfälle
		/// (inkl. Wertebereiche) werden in Tabelle B-71 gelistet
        /// </summary>
        public IList<string> GetValidationErrors { get; private set; }

        private readonly IList<BusinessRule> _mBusinessRules = new List<BusinessRule>();

        /// <summary>
        /// Prüfen der Businessrules im aktuellen BusinessObject
        /// </summary>
        public bool Validate()
        {
            // With no rules added, Validate returns true.
            bool successfullyValidated = true;

            GetValidationErrors.Clear();

            // All rules run, even after one has failed, so every failing rule's message is
            // collected.
            foreach (BusinessRule rule in _mBusinessRules)
            {
                if (rule.Validate(this) == false)
                {
                    successfullyValidated = false;
                    GetValidationErrors.Add(rule.ErrorMessage);
                }
            }

            return successfullyValidated;
        }
        
        /// <summary>
        /// Regel zum BusinessObjekt hinzufügen
        /// </summary>
        protected void AddRule(BusinessRule rule_)
        {
            // Rules run, and messages appear, in the order they were added.
            _mBusinessRules.Add(rule_);
        }
    }
}
