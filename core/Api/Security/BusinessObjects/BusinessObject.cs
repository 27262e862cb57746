/*
 * Base for entities that check themselves against a list of rules. Subclasses register rules with
 * AddRule, usually while being constructed. Validate then runs each rule against this object and
 * collects the messages of the rules that fail into a list that callers read afterwards.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;
 
namespace Taldetec.Api.Security.BusinessObjects
{
    public abstract class BusinessObject
    {
        private readonly IList<BusinessRule> _mBusinessRules = new List<BusinessRule>();
        private readonly IList<String> _mValidierungsFehler = new List<String>();
 
        protected BusinessObject() { }
     
        public IList<String> GetValidationErrors
        {
            get { return _mValidierungsFehler; }
        }
 
        public Boolean Validate()
        {
            // Der Schalter fürs erfolgreiche
            // Validieren
            var erfolgreich = true;

            // Clearing first means the error list holds only the failures of the latest run, so a
            // second call does not stack duplicate messages.
            _mValidierungsFehler.Clear();

            // Alle Geschäftsregeln überprüfen
            foreach (var regel in _mBusinessRules)
            {
                if (!regel.Validate(this))
                {
                    // Die Validierung war nicht erfolgreich!
                    erfolgreich = false;

                    // Die Fehlermeldung merken
                    _mValidierungsFehler.Add(regel.ErrorMessage);
                }
            }

            return erfolgreich;
        }

        protected void AddRule(BusinessRule rule)
        {
            _mBusinessRules.Add(rule);
        }
    } //of class
} //of namespace
