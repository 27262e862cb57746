/*
 * Serves as the SQL CE implementation of the DaoFactory accessors. Each property builds a new DAO
 * object on every access, so any state held by a DAO lasts only as long as the caller keeps that
 * instance.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
    class SqlCeDaoDeviceFactory : DaoFactory
    {
        public override IDatabaseInfoDao DatabaseInfoDao
        {
            get { return new SqlCeDatabaseInfoDao(); }
        }
        public override IDeviceDao DeviceDao
        {
            get { return new SqlCeDeviceDao(); }
        }

        public override ICategoryDao CategoryDao
        {
            get { return new SqlCeCategoriesDao(); }
        }

        public override IUdfDao UdfDao
        {
            get { return new SqlCeUdfDao(); }
        }

        public override IDependencyDao DependencyDao
        {
            get { return new SqlCeDependencyDao(); }
        }
        
        public override IRawDataDao RawDataDao
        {
            get { return new SqlCeRawDataDao(); }
        }
    }
}
