namespace Taldetec.Api.Database
{
    /// <summary>
    /// Base Interface for the BaseDao Implementations.
    /// </summary>
    public interface IBaseDao
    {
        /// <summary>
        /// Set the database object.
        /// </summary>
        /// <param name="db_">Database object.</param>
        void SetDb(AdoNet.Database db_);


        /// <summary>
        /// Get the database object.
        /// </summary>
        /// <returns>Database object.</returns>
        AdoNet.Database GetDb();
    }
}
