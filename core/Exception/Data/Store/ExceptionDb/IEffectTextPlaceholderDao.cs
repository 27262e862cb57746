namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    #region Uses
    using System.Collections.Generic;

    using Taldetec.Api.Database;
    using Taldetec.Api.Exception.BusinessObjects;


    #endregion


    /// <summary>
    /// Fassade for accessing the effect text placeholder data layer.
    /// </summary>
    public interface IEffectTextPlaceholderDao : IBaseDao
    {


        #region Methods

        /// <summary>
        /// insert placeholderMessage
        /// </summary>
        int InsertPlaceHolderEffectMessage(PlaceHolder placeholderMessage);

        /// <summary>
        /// Retrieving stored  placeholdermessages
        /// </summary>
        /// <param name="exceptionlogid">taldetec identifier of exception log</param>
        IList<EffectTextPlaceholder> GetPlaceholderEffectMessages(int exceptionlogid);

        /// <summary>
        /// Retrieving stored  placeholdermessages
        /// </summary>
        IList<EffectTextPlaceholder> GetPlaceholderEffectMessages();


        #endregion
    }
}
