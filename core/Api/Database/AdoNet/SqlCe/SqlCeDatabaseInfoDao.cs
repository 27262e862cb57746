/*
 * Reads and writes the DatabaseInfos table through the Database object inherited from SqlCeBase,
 * so SetDb must be called first or every method returns null. InsertDatabaseInfo counts the
 * existing rows and then either inserts a first row or rewrites existing ones with an UPDATE.
 * Afterwards it stores the resulting id on the passed object, or else replaces that object with
 * the newest stored row. GetDatabaseInfo and GetDatabaseInfos query the table and convert each
 * DataRow through the private MakeDatabaseInfos overloads, where the table overload delegates to
 * the row overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Database.Exception;


namespace Taldetec.Api.Database.AdoNet.SqlCe
{
    /// <summary>
    /// TALDETEC Database Information Database Interface.
    /// </summary>
    public class SqlCeDatabaseInfoDao : SqlCeBase, IDatabaseInfoDao
    {
        /// <summary>
        /// Insert a new DatabaseInfo Entry in the database.
        /// </summary>
        /// <param name="dbInfo_">DatabaseInfo to be inserted.</param>
        /// <returns>The saved DatabaseInfo.</returns>
        public DatabaseInfo InsertDatabaseInfo(DatabaseInfo dbInfo_)
        {
            // A missing argument or database yields null, not an exception.
            if (dbInfo_ == null || MyDb == null)
            {
                return (null);
            }

            bool useCurrentConn;
            // useCurrentConn tells whether an already open connection is reused; only a connection
            // opened here is closed in the finally block, and if opening fails nothing is written.
            if (!MyDb.OpenConnection(out useCurrentConn, false))
            {
                return (null);
            }

            bool doGenericInsert = true;

            StringBuilder sb = new StringBuilder();

            int dbInfoCnt;
            // A count above zero turns the statement into an UPDATE; a failed count query or a
            // count of zero falls through to the INSERT.
            if (MyDb.GetScalar("SELECT COUNT([dbiID]) FROM [DatabaseInfos]", out dbInfoCnt) && dbInfoCnt > 0)
            {
                doGenericInsert = false;

                sb.Append(" UPDATE [DatabaseInfos] ");
                // Both templates must keep the same placeholder order, filled by string.Format
                // below: creation time, user, major, minor, type name.
                sb.Append("    SET [dbiCreateAt] = '{0}',");
                sb.Append("        [dbiCreateByUser] = {1},");
                sb.Append("        [dbiMajor] = {2},");
                sb.Append("        [dbiMinor] = {3},");
                sb.Append("        [dbiTypeName] = {4}");
            }
            else
            {
                sb.Append(" INSERT INTO [DatabaseInfos] ");
                sb.Append("        ( [dbiCreateAt], ");
                sb.Append("          [dbiCreateByUser], ");
                sb.Append("          [dbiMajor], ");
                sb.Append("          [dbiMinor], ");
                sb.Append("          [dbiTypeName] )");
                sb.Append("  VALUES( '{0}', ");
                sb.Append("           {1}, ");
                sb.Append("           {2}, ");
                sb.Append("           {3}, ");
                sb.Append("           {4} ) ");
            }


            try
            {
                int retVal;
                // The date is quoted by the template itself, the two strings pass through
                // DatabaseUtilities.Escape, and the version numbers go in as plain integers.
                var sql = string.Format(sb.ToString(), 
                    DatabaseUtilities.ConvertDatum(dbInfo_.CreateAt), 
                    DatabaseUtilities.Escape(dbInfo_.CreateByUser, true, false), 
                    dbInfo_.Major, 
                    dbInfo_.Minor, 
                    DatabaseUtilities.Escape(dbInfo_.TypeName, true, false));

                if (doGenericInsert)
                {
                    retVal = MyDb.Insert(sql, true);
                }
                else
                {
                    // With id 3 the statement gets "WHERE [dbiID] = 3" and 3 is reported back;
                    // with an id of zero or less there is no WHERE clause, so the UPDATE applies
                    // to every row and retVal stays 0.
                    if (dbInfo_.Id > 0)
                    {
                        sql += string.Format("  WHERE [dbiID] = {0}", dbInfo_.Id);
                        retVal = dbInfo_.Id;
                    }
                    else
                    {
                        retVal = 0;
                    }

                    // An update that touches no rows sets -1.
                    if (MyDb.Update(sql) <= 0)
                    {
                        retVal = -1;
                    }
                }

                // A positive value from Insert or the update branch becomes the object's id;
                // otherwise the newest stored row replaces the caller's object if one exists, and
                // the object is returned unchanged if none does.
                if (retVal > 0)
                {
                    dbInfo_.Id = retVal;
                }
                else
                {
                    DatabaseInfo tmp = GetDatabaseInfo();
                    if (tmp != null)
                    {
                        dbInfo_ = tmp;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure in formatting or database access is rethrown wrapped, with the table
                // and method name.
                throw new TaldetecDatabaseSaveFailedException(e, "DatabaseInfos", "InsertDatabaseInfo");
            }
            finally
            {
                if (!useCurrentConn && MyDb != null)
                {
                    // Close the connection that was manually opened.
                    MyDb.CloseConnection();
                }
            }

            return (dbInfo_);
        }


        /// <summary>
        /// Get the latest DatabaseInfo; is currently just a passthrough for the latest InsertDatabaseInfo,
        /// but this is not supposed to be called by InsertDatabaseInfo.
        /// </summary>
        /// <returns>The server's DatabaseInfo, or NULL if the table is empty.</returns>
        public DatabaseInfo GetDatabaseInfo()
        {
            DatabaseInfo retVal = null;

            if (MyDb == null)
            {
                return (null);
            }

            StringBuilder sb = new StringBuilder();
            // Sorting descending on dbiCreateAt puts the newest entry first; a null row from
            // GetDataRow gives a null result.
            sb.Append("SELECT * FROM [DatabaseInfos] ORDER BY [dbiCreateAt] DESC");

            DataRow dr = MyDb.GetDataRow(sb.ToString());
            retVal = MakeDatabaseInfos(dr);

            return (retVal);
        }


        /// <summary>
        /// Get all DatabaseInfo entries.
        /// </summary>
        /// <returns>List of (possibly empty) server DatabaseInfo entries.</returns>
        public IList<DatabaseInfo> GetDatabaseInfos()
        {
            IList<DatabaseInfo> retVal = null;
            
            if (MyDb == null)
            {
                return (null);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM [DatabaseInfos]");

            DataTable dt = MyDb.GetDataTable(sb.ToString());
            retVal = MakeDatabaseInfos(dt);

            return (retVal);
        }


        #region Convert from/to native/API type


        /// <summary>
        /// Rows that the row overload turns into null are left out, so an empty table gives an
        /// empty list.
        /// </summary>
        private static IList<DatabaseInfo> MakeDatabaseInfos(DataTable dt_)
        {
            IList<DatabaseInfo> retVal = new List<DatabaseInfo>();

            foreach (DataRow row in dt_.Rows)
            {
                var dbInfo = MakeDatabaseInfos(row);
                if (dbInfo != null)
                {
                    retVal.Add(dbInfo);
                }
            }

            return (retVal);
        }

        private static DatabaseInfo MakeDatabaseInfos(DataRow row_)
        {
            if (row_ == null)
            {
                return (null);
            }

            // Id and version columns are parsed from their string form with the invariant culture,
            // so a stored 12 reads as 12 whatever the current culture is.
            int id = int.Parse(row_["dbiID"].ToString(), CultureInfo.InvariantCulture);
            int ver_major = int.Parse(row_["dbiMajor"].ToString(), CultureInfo.InvariantCulture);
            int ver_minor = int.Parse(row_["dbiMinor"].ToString(), CultureInfo.InvariantCulture);
            String type = row_["dbiTypeName"].ToString();
            DateTime createAt = DatabaseUtilities.CheckDate(row_["dbiCreateAt"]);
            string createByUser = row_["dbiCreateByUser"].ToString();

            DatabaseInfo retVal = new DatabaseInfo(id, ver_major, ver_minor, type, createAt, createByUser);

            return (retVal);
        }


        #endregion
    }
}
