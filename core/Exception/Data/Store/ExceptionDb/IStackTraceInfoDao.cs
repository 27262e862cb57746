namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    #region Uses
    using System.Collections.Generic;

    using Taldetec.Api.Database;
    using Taldetec.Api.Exception.BusinessObjects;


    #endregion


    /// <summary>
    /// Fassade for accessing the stack trace info data layer.
    /// </summary>
    public interface IStackTraceInfoDao : IBaseDao
    {
        #region Methods

        /// <summary>
        /// insert stack trace info
        /// </summary>
        int InsertStackTraceInfo(StackTraceInfo stackTraceInfo);

        /// <summary>
        /// Retreiving stored StackTraceInfo's.
        /// </summary>
        /// <param name="exceptionlogid">taldetec identifier of exception log</param>
        IList<StackTraceInfo> GetStackTraceInfos(int exceptionlogid);

        /// <summary>
        /// Retreiving stored StackTraceInfo's.
        /// </summary>
        IList<StackTraceInfo> GetStackTraceInfos();


        #endregion
    }
}
