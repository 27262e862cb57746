namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    #region Uses
    using System.Collections.Generic;

    using Taldetec.Api.Database;
    using Taldetec.Api.Exception.BusinessObjects;

    #endregion


    /// <summary>
    /// Fassade for accessing the suggestion data layer.
    /// </summary>
    public interface ISuggestionDao : IBaseDao
    {
        #region Methods

        /// <summary>
        /// insert suggestion
        /// </summary>
        int InsertSuggestion(Suggestion suggestion);

        /// <summary>
        /// Retreiving stored Suggestions.
        /// </summary>
        /// <param name="exceptionlogid">taldetec identifier of exception log</param>
        IList<Suggestion> GetSuggestion(int exceptionlogid);

        /// <summary>
        /// Retreiving stored Suggestions.
        /// </summary>
        IList<Suggestion> GetSuggestions();


        #endregion
    }
}
