/*
 * Describes the DDL of one table: its name, the create, key and constraint statements, and methods
 * returning statement lists for the table, primary key, column indices and column changes.
 */
using System.Collections.Generic;


namespace Taldetec.Api.Database
{
    public interface ITableDdl
    {
        string Name { get; }
        string CreateTable { get; }
        string AlterTableKey { get; }
        IList<string> AlterTableKeys { get; }
        IList<string> Constraints { get; }

        IList<string> GetDdlCreateTable(bool onlyTable_ = true);
        string GetDdlCreatePrimaryKey();
        IList<string> GetDdlCreateColumnsIndices();
        IList<string> GetDdlCreateColumnIndices(DbColInfo colInfo_);
        IList<string> GetDdlAddRemoveColumns(IList<string> colNames_, bool doRemoveCols_ = false);
    }
}
