// Stand-in for SQL Server Compact (System.Data.SqlServerCe), handing on to SQLite: the engine that makes files.
namespace System.Data.SqlServerCe
{
    using System.IO;
    using System.Security.Cryptography;
    using Mono.Data.Sqlite;

    public class SqlCeEngine
    {
        #region properties
        public string LocalConnectionString { get; set; }
        #endregion

        #region constructors
        public SqlCeEngine(string connectionString_)
        {
            LocalConnectionString = connectionString_;
        }
        #endregion

        #region methods
        /// <summary> Makes the file of Data Source, which must not exist yet, and stores what the password derives in it. </summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.Setting(LocalConnectionString, "Data Source");
            if (string.IsNullOrWhiteSpace(path) || File.Exists(path))
            {
                throw new SqlCeException(25114, string.Format("File already exists. Try using a different database name. [ File name = {0} ]", path));
            }
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            SqliteConnection.CreateFile(path);
            using (var conn = new SqliteConnection(SqlCeConnection.SqliteConnectionString(path, false)))
            {
                conn.Open();
                SqlCeConnection.Execute(conn, "CREATE TABLE [" + SqlCeConnection.StandInTable + "] ( Name NVARCHAR(50) PRIMARY KEY, Value NVARCHAR(200) )", false);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO [" + SqlCeConnection.StandInTable + "] ( Name, Value ) VALUES ( 'Password', @value )";
                    cmd.Parameters.Add(new SqliteParameter("@value", SqlCeConnection.DerivePassword(SqlCeConnection.Setting(LocalConnectionString, "Password"), salt)));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary> There is one file format only: the file must open with its password, nothing is converted. </summary>
        public void Upgrade()
        {
            using (var conn = new SqlCeConnection(LocalConnectionString))
            {
                conn.Open();
            }
        }
        #endregion
    }
}
