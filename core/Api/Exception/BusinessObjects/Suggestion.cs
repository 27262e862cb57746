/*
 * Holds one suggestion, a resource id linked to an exception log entry. The RessourceId setter
 * passes every value to TypeChecker.TextLength with a range of 1 to 350, both at construction and
 * on any later assignment. The one-argument constructor sets both ids to 0.
 */
using System;
using Taldetec.Api.Device.BusinessObjects;

// ReSharper disable once CheckNamespace
namespace Taldetec.Api.Exception.BusinessObjects
{
    public class Suggestion : BusinessObject
    {
        private string _sugRessourceId = string.Empty;

        public int SuggestionId { get; set; } = 0;

        public int ExceptionLogId { get; set; } = 0;

        public string RessourceId
        {
            get { return _sugRessourceId; }

            set
            {
                // Unlike StackTraceInfo, a null value is not replaced first, so the check receives
                // it as given.
                TypeChecker.TextLength("RessourceId", value, 1, 350);
                _sugRessourceId = value;
            }
        }

        public Suggestion(string ressourceId_)
        {
            InitInstance(0, 0, ressourceId_);
        }

        public Suggestion(int suggestionId_, int exceptionLogId_, string ressourceId_)
        {
            InitInstance(suggestionId_, exceptionLogId_, ressourceId_);
        }

        private void InitInstance(int suggestionId_, int exceptionLogId_, string ressourceId_)
        {
            SuggestionId = suggestionId_;
            ExceptionLogId = exceptionLogId_;
            RessourceId = ressourceId_;
        }
    }
}
