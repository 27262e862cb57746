using System.Collections.Generic;
using Taldetec.Api.Database.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Database.BusinessObjects
{
    /// <summary>
    /// Base for objects checked against the rules that subclasses add through AddRule.
    /// </summary>
    public abstract class BusinessObject
    {
        #region Attributes & Properties

        private IList<BusinessRule> mBusinessRules = new List<BusinessRule>();
        private IList<string> mValidierungsFehler = new List<string>();

        /// <summary>
        /// Returns the live list, so callers see later additions and can clear it.
        /// </summary>
        public IList<string> GetValidationErrors
        {
            get { return mValidierungsFehler; }
        }

        #endregion

        #region Methods

        //=====================================================================
        public bool Validate()
        {
            bool retVal = true;
            // Every rule runs, without stopping at the first failure. Each failing rule adds its
            // message to the list, which is cleared first, so it holds only this call's messages.
            mValidierungsFehler.Clear();
            foreach (var rule in mBusinessRules)
            {
                if (!rule.Validate(this))
                {
                    retVal = false;
                    mValidierungsFehler.Add(rule.ErrorMessage);
                }
            }
            return retVal;
        } // public bool Validate()

        //=====================================================================
        protected void AddRule(BusinessRule rule)
        {
            mBusinessRules.Add(rule);
        } // protected void AddRule(BusinessRule rule)

        #endregion
    } // public abstract class BusinessObject
} // namespace Taldetec.Api.Database.BusinessObjects
