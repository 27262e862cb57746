/*
 * Reads, inserts and deletes rows of the Dependency table through MyDb, building SQL by string
 * concatenation. Both read methods return null when MyDb is null; otherwise they map the table
 * through MakeDependencies, which drops rows that MakeDependency rejects. Insertion writes the
 * generated id into DepID and wraps failures after logging them. Deletion removes all dependencies
 * of one device under a lock held per DAO instance.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
    using Exception = System.Exception;
    class SqlCeDependencyDao :SqlCeBase ,IDependencyDao 
    {
        /// <summary>
        /// This is an instance field, so the lock only orders deletes made through the same DAO
        /// object.
        /// </summary>
        private object _lockObj = new object();
  
        #region public methods

        /// <summary>
        /// device_.Id is read before MyDb is checked, so a null device throws before any query
        /// runs.
        /// </summary>
        public IList<Dependency> GetAllDependenciesByDevice(Api.Device.BusinessObjects.Devices device_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM Dependency ");
            sb.Append(" WHERE devID = " + device_.Id);

            if (null != MyDb)
            {
                DataTable dataTable = MyDb.GetDataTable(sb.ToString());
                return MakeDependencies(dataTable);
            }
            return null;
        }

        
        /// <summary>
        /// No ORDER BY is used, so rows come back in whatever order the database returns them.
        /// </summary>
        public IList<Dependency> GetAllDependcies()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM Dependency ");

            if (null != MyDb)
            {
                DataTable dataTable = MyDb.GetDataTable(sb.ToString());
                return MakeDependencies(dataTable);
            }
            return null;
        }

       
        /// <summary>
        /// A null dependency returns 0 without touching the database.
        /// </summary>
        public int InsertDependecy(Api.Device.BusinessObjects.Dependency dependency_)
        {
            if (dependency_ == null)
            {
                return 0;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" INSERT INTO Dependency (devID,depKey,depValue)");
            sb.Append("  VALUES( ");

            sb.Append("          " + dependency_.DevID + ", ");
            // Key and Value are appended without quotes, so they are written as numeric literals,
            // which matches the integer parsing in MakeDependency.
            sb.Append("          " + dependency_.Key + ", ");
            sb.Append("          " + dependency_.Value + ") ");

            try
            {
                int lastInsertId = MyDb.Insert(sb.ToString(), true);
                // The id returned by Insert is stored back into the passed object.
                dependency_.DepID = lastInsertId;
                return lastInsertId;
            }
            catch (Exception exception_)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exception_);
                throw new TaldetecDatabaseSaveFailedException(exception_, "UDFs", "InsertCategories");
            }
        }

        
        /// <summary>
        /// Returns the count reported by Update; MyDb is not checked for null here.
        /// </summary>
        public int DeleteDependency(Api.Device.BusinessObjects.Devices device_)
        {
            int nEffectedRows = 0;

            StringBuilder sb = new StringBuilder();
            sb.Append(" DELETE FROM Dependency ");
            sb.Append(" WHERE devID = " + device_.Id);

            lock (_lockObj)
            {
                nEffectedRows = MyDb.Update(sb.ToString());
            }
            return nEffectedRows;
        }
       
 
        #endregion

        #region private methods

        /// <summary>
        /// Rows that MakeDependency rejects are skipped, so the list can be shorter than dt_.Rows;
        /// an empty table gives an empty list.
        /// </summary>
        private static IList<Dependency> MakeDependencies(DataTable dt_)
        {
            List<Dependency> dependencies = new List<Dependency>();
            foreach (DataRow row in dt_.Rows)
            {
                Dependency dependency = MakeDependency(row);
                if(null != dependency)
                {
                    dependencies.Add(dependency);
                }
            }
            return dependencies;
        }

        private static Dependency MakeDependency(DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // -1 marks a column that was empty or whitespace, including DBNull, which ToString
            // turns into an empty string.
            int depId = -1, devId = -1, key = -1, value = -1;
            string buffVal = row_["depID"].ToString( );
            if (false == string.IsNullOrWhiteSpace( buffVal )) {
                depId = int.Parse(buffVal, CultureInfo.InvariantCulture);
            }
            buffVal = row_["devID"].ToString( );
            if (false == string.IsNullOrWhiteSpace(buffVal)) {
                devId = int.Parse(buffVal, CultureInfo.InvariantCulture);
            }
            buffVal = row_[ "depKey" ].ToString( );
            if (false == string.IsNullOrWhiteSpace(buffVal)) {
                key = int.Parse(buffVal, CultureInfo.InvariantCulture);
            }
            buffVal = row_[ "depValue" ].ToString( );
            if (false == string.IsNullOrWhiteSpace(buffVal)) {
                value = int.Parse(buffVal, CultureInfo.InvariantCulture);
            }

            // A row is kept only if depId, devId and key are all 0 or more; value may stay -1. For
            // example, depID 5, devID 2 and an empty depKey leave key at -1, so null is returned
            // and the row is dropped.
            if (-1 < depId && -1 < devId && -1 < key) {
                Dependency depend = new Dependency( depId, devId, key, value);
                return depend;
            }
            return null;
        }

        #endregion

    }
}
