using System.Collections.Generic;
using Taldetec.Api.Database.BusinessObjects;


namespace Taldetec.Api.Database
{
    /// <summary>
    /// Interface for accessing the DatabaseInfo Table in the Database
    /// </summary>
    public interface IDatabaseInfoDao : IBaseDao
    {
        /// <summary>
        /// Saves a new (or updates an existing) DatabaseInfo.
        /// </summary>
        /// <param name="dbInfo_">DatabaseInfo to be added/updated.</param>
        /// <returns>The saved DatabaseInfo.</returns>
        DatabaseInfo InsertDatabaseInfo(DatabaseInfo dbInfo_);


        /// <summary>
        /// Get the latest DatabaseInfo; is currently just a passthrough for the latest InsertDatabaseInfo,
        /// but this is not supposed to be called by InsertDatabaseInfo.
        /// </summary>
        /// <returns>The server's DatabaseInfo, or NULL if the table is empty.</returns>
        DatabaseInfo GetDatabaseInfo();


        /// <summary>
        /// Get all DatabaseInfo entries.
        /// </summary>
        /// <returns>List of (possibly empty) server DatabaseInfo entries.</returns>
        IList<DatabaseInfo> GetDatabaseInfos();
    }
}
