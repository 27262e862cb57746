namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    #region Uses
    using System.Collections.Generic;

    using Taldetec.Api.Database;
    using Taldetec.Api.Exception.BusinessObjects;


    #endregion


    /// <summary>
    /// Fassade for accessing the message text placeholder data layer.
    /// </summary>
    public interface IMessageTextPlaceholderDao : IBaseDao
    {
        #region Methods

        /// <summary>
        /// insert placeholder
        /// </summary>
        /// <returns>1 = inserted, 0 = not inserted</returns>
        int InsertPlaceHolderMessage(PlaceHolder placeholder);

        /// <summary>
        /// Retreiving stored PlaceholderMessages
        /// </summary>
        /// <param name="exceptionlogid">taldetec identifier of exception log</param>
        IList<MessageTextPlaceholder> GetPlaceholderMessages(int exceptionlogid);

        /// <summary>
        /// Retreiving stored PlaceholderMessages
        /// </summary>
        IList<MessageTextPlaceholder> GetPlaceholderMessages();


        #endregion
    }
}
