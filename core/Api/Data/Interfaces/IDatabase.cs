/*
 * ADO.NET database access over SQL strings: a connection with open, close and state checks,
 * queries that return a DataTable, DataSet, DataRow or scalar, inserts and updates that return an
 * int, schema lookups, and table creation and upgrade.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Data.Interfaces {
  public interface IDatabase {
    DbDataAdapter DataAdapter { get; }
    string        ConnectionString { get; }
    DbConnection  Connection { get; }

    /// <summary>
    /// The default values of doReopen_, doGetId_ and checkTableType_ bind from this declaration at
    /// each call site.
    /// </summary>
    bool OpenConnection(bool doReopen_ = false);
    void CloseConnection();
    bool IsClosed();
    bool IsOpen();

    DataTable   GetDataTable(string sql_);
    DataSet     GetDataSet(string sql_);
    DataRow     GetDataRow(string sql_);
    object      GetScalar(string sql_);
    bool        GetScalar(string sql_, out int sqlResult_);

    int Insert(string sql_, bool doGetId_ = false);
    int Update(string sql_);

    IList<string> GetTableNames(bool checkTableType_ = false);
    IList<string> GetColumnNames(string tableName_);
    bool DoesTableExist(string tableName_, bool checkTableType_ = false);
    bool DoesTableColumnExist(string tableName_, string colName_);

    bool CreateTables();
    bool UpgradeTables(bool createMissingTables_ = false);
  }
} //namespace Taldetec.Api.Data.Interfaces
