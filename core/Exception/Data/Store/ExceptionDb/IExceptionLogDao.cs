namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    #region Uses
    using System;
    using System.Collections.Generic;

    using Taldetec.Api.Database;
    using Taldetec.Api.Database.BusinessObjects;
    using Taldetec.Api.Exception.BusinessObjects;

    #endregion


    /// <summary>
    /// Fassade for accessing the ExceptionLog data layer.
    /// </summary>
    public interface IExceptionLogDao : IBaseDao
    {
        #region Methods

        /// <summary>
        /// insert complete exceptionlog
        /// </summary>
        int InsertExceptionLogAll(ExceptionLog exceptionLog);

        /// <summary>
        /// Get all ExceptionInfos
        /// </summary>
        IList<ExceptionLog> AllExceptionInfos { get; }

        /// <summary>
        /// Retrieves exception logs in a sort order
        /// </summary>
        /// <param name="orderexpression">Expression for ordering the result</param>
        IList<ExceptionLog> GetExceptionLogs(string orderexpression);

        /// <summary>
        /// Retrieves specific exception log on id
        /// </summary>
        ExceptionLog GetExceptionLogById(int id);

        /// <summary>
        /// Retreiving number of messagelogs.
        /// </summary>
        int GetMaxExceptionEntries { get; }

        /// <summary>
        /// Deleting registered errors until a specific date
        /// </summary>
        /// <param name="dt">Limiting Date</param>
        int DeletAllErrosByDate(DateTime dt);

        /// <summary>
        /// Delete complete saved exception informations
        /// </summary>
        int DeleteCompleteDbInfos();

        /// <summary>
        /// Getting the database informations
        /// (name/location of data and backup files)
        /// </summary>
        DatabaseInfo GetDatabaseInfo { get; }

        #endregion
    }
}
