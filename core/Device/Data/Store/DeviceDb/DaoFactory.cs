/*
 * Gives the device store one static entry point to its six DAOs. DataAccess holds a single
 * DaoFactory, obtained from TDaoFactories with SqlCeDaoDeviceFactory and the key
 * "ADO.NET.SqlCeServer". Each static property forwards to the matching abstract property of that
 * factory, so all callers share the same factory instance.
 */
namespace Taldetec.Device.Data.Store.DeviceDb
{
    using System.Diagnostics.CodeAnalysis;
    using Taldetec.Api.Database;
    using Taldetec.Api.Database.AdoNet.SqlCe;
    using Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe;

    [SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed",
        Justification = "A (SQL) factory is an Abstract class for sure")]
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes",
        Justification = "A (SQL) factory is an Abstract class for sure")]
    internal static class DataAccess
    {
        public static IDatabaseInfoDao DatabaseInfoDao
        {
            get { return (Factory.DatabaseInfoDao); }
        }
        public static IDeviceDao DeviceDao
        {
            get { return (Factory.DeviceDao); }
        }
        public static ICategoryDao CategoryDao
        {
            get { return (Factory.CategoryDao); }
        }
        public static IUdfDao UdfDao
        {
            get { return (Factory.UdfDao); }
        }
        public static IDependencyDao DependencyDao
        {
            get { return (Factory.DependencyDao); }
        }
        public static IRawDataDao RawDataDao
        {
            get { return (Factory.RawDataDao); }
        }

        /// <summary>
        /// Set by the static field initializer, so it is assigned before any property above first
        /// reads it. If GetFactory throws, DataAccess fails to initialize and every later access to
        /// it throws a TypeInitializationException.
        /// </summary>
        private static readonly DaoFactory Factory =
            TDaoFactories<SqlCeDaoDeviceFactory, DaoFactory>.GetFactory("ADO.NET.SqlCeServer");
    }

    /// <summary>
    /// Derived factories supply one DAO per table family; DataAccess reads them only through these
    /// abstract properties.
    /// </summary>
    internal abstract class DaoFactory
    {
        public abstract IDatabaseInfoDao DatabaseInfoDao { get; }
        public abstract IDeviceDao DeviceDao { get; }
        public abstract ICategoryDao CategoryDao { get; }
        public abstract IUdfDao UdfDao { get; }
        public abstract IDependencyDao DependencyDao { get; }
        public abstract IRawDataDao RawDataDao { get; }

        /// <summary>
        /// Protected so that only derived factories can be created.
        /// </summary>
        protected DaoFactory() {}
    }
}
