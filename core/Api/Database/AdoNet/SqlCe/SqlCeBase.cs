namespace Taldetec.Api.Database.AdoNet.SqlCe
{
    /// <summary>
    /// SQL Server Compact base class that gives derived classes access to the database object.
    /// </summary>
    public class SqlCeBase : IBaseDao
    {
        /// <summary>
        /// Make Database Object available to derived class.
        /// </summary>
        protected internal Database MyDb { get; set; }


        /// <summary>
        /// Set the database object.
        /// </summary>
        /// <param name="db_">Database object.</param>
        public virtual void SetDb(Database db_)
        {
            // No null check, so a null clears the database and every method of a derived DAO that
            // tests it returns null.
            MyDb = db_;
        }


        /// <summary>
        /// Get the database object.
        /// </summary>
        /// <returns>Database object.</returns>
        public virtual Database GetDb()
        {
            // Returns the same instance that was set, or null if none was set yet.
            return (MyDb);
        }
    }
}
