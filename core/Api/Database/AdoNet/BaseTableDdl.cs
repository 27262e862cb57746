/*
 * Describes one table as an ordered list of column definitions and turns it into T-SQL DDL text:
 * CREATE TABLE, a composite primary-key ALTER, per-column CREATE INDEX statements and ALTER TABLE
 * ADD/DROP COLUMN for upgrades. Columns are registered through AddColumn, which matches names
 * ignoring case, and the column list is locked while it is searched, filtered or modified. The
 * CreateTable, AlterTableKey, AlterTableKeys and Constraints properties expose the generators one
 * at a time, so a schema builder can order statements across tables, while GetDdlCreateTable
 * bundles them for a single table. Most generators return null rather than an empty list when
 * there is nothing to emit.
 */
namespace Taldetec.Api.Database.AdoNet
{
    using Taldetec.Api.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class BaseTableDdl : ITableDdl
    {
        /// <summary>
        /// Example with tblName Order and tblRefName Customer: the constraint is named
        /// [FKCustomerOrder]; {3} is inserted as given, so the caller supplies the bracketed column
        /// list, and {4} holds any ON DELETE/ON UPDATE clause or nothing.
        /// </summary>
        public const string SqlAddForeignKey
        /*  0 = tblName
            1 = tblRefName
            2 = colName
            3 = tblRefCols
            4 = onDelete update */
            = "ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}";

        /// <summary>
        /// The index name joins table, IDX, column and direction, e.g. [UserIDXNameAsc]; an empty
        /// {3} leaves two spaces in 'CREATE  INDEX', which is harmless whitespace.
        /// </summary>
        public const string SqlCreateColIdx
        /*  0 = TableName
            1 = ColName
            2 = Asc/Desc
            3 = Unique */
            = "CREATE {3} INDEX [{0}IDX{1}{2}] ON [{0}] ( [{1}] {2} )";

        /// <summary>
        /// {2} is the same create-params text used inside CREATE TABLE, e.g. 'INT NOT NULL'.
        /// </summary>
        public const string SqlAddColumn
        /*  0 = TableName
            1 = ColName
            2 = Create params */
            = "ALTER TABLE [{0}] ADD [{1}] {2}";

        public const string SqlDropColumn
        /*  0 = TableName
            1 = ColName */
            = "ALTER TABLE [{0}] DROP COLUMN [{1}]";

        /// <summary>
        /// Set trimmed by the constructor; the generators return null if it is empty.
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// The list is a snapshot, but the DbColInfo objects in it are the stored instances, so
        /// changing them changes the table.
        /// </summary>
        public IList<DbColInfo> Columns
        {
            get
            {
                lock (_dbColInfos)
                    return new List<DbColInfo>(_dbColInfos);
            }
        }

        /// <summary>
        /// Null when out of range; otherwise a new DbColInfo constructed from the stored entry
        /// rather than the stored instance itself.
        /// </summary>
        public DbColInfo this[int colIdx_]
        {
            get
            {
                DbColInfo ic = null;

                lock (_dbColInfos)
                {
                    if (colIdx_ >= 0 && colIdx_ < _dbColInfos.Count)
                    {
                        ic = new DbColInfo(_dbColInfos[colIdx_]);
                    }
                }

                return ic;
            }
        }

        /// <summary>
        /// Builds the full list with onlyTable_ false and keeps only element 0, the CREATE TABLE
        /// text; this is empty when Name is empty or no column has both a name and create params.
        /// </summary>
        public virtual string CreateTable
        {
            get
            {
                IList<string> l = this.GetDdlCreateTable(false);
                if (l == null || l.Count <= 0)
                    return string.Empty;

                return l[0];
            }
        }

        public virtual string AlterTableKey
        {
            get
            {
                return this.GetDdlCreatePrimaryKey();
            }
        }

        public virtual IList<string> AlterTableKeys
        {
            get
            {
                return this.GetDdlCreateColumnsIndices();
            }
        }

        /// <summary>
        /// Base tables have no constraints; an override supplies statements that GetDdlCreateTable
        /// and the schema builder emit last.
        /// </summary>
        public virtual IList<string> Constraints
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Column definitions in insertion order, which is also their order in CREATE TABLE; this
        /// list is the lock target for column access.
        /// </summary>
        private readonly List<DbColInfo> _dbColInfos = new List<DbColInfo>();

        public BaseTableDdl(string tableName_)
        {
            if (string.IsNullOrWhiteSpace(tableName_))
                throw new ArgumentNullException("tableName_");

            Name = tableName_.Trim();
        }

        /// <summary>
        /// A name already present (compared ignoring case) is not added again: the existing entry
        /// keeps its original spelling and position, takes the new create params and index flags,
        /// and is returned.
        /// </summary>
        public DbColInfo AddColumn(string colName_, string createParams_, DbColInfo.EIndices indices_ = DbColInfo.EIndices.None)
        {
            if (string.IsNullOrWhiteSpace(colName_))
                throw new ArgumentNullException("colName_");
            if (string.IsNullOrWhiteSpace(createParams_))
                throw new ArgumentNullException("createParams_");

            colName_ = colName_.Trim();

            DbColInfo ic;

            lock (_dbColInfos)
            {
                ic = _dbColInfos.FirstOrDefault(ci_ => ci_.Name.Equals(colName_, StringComparison.InvariantCultureIgnoreCase));

                if (ic == null)
                {
                    ic = new DbColInfo(colName_, createParams_, indices_);

                    _dbColInfos.Add(ic);
                }
                else
                {
                    ic.SetCreateParams(createParams_);
                    ic.SetIndexes(indices_);
                }
            }

            return ic;
        }

        /// <summary>
        /// Null for a blank name or no match; a match returns the stored instance.
        /// </summary>
        public DbColInfo GetColumn(string colName_)
        {
            DbColInfo ic;

            if (string.IsNullOrWhiteSpace(colName_))
                ic = null;
            else
            {
                lock (_dbColInfos)
                {
                    ic = _dbColInfos.FirstOrDefault(ci_ => ci_.Name.Equals(colName_, StringComparison.InvariantCultureIgnoreCase));
                }
            }

            return ic;
        }

        /// <summary>
        /// Null, not an empty list, when no column is a primary key; the order follows column order
        /// and becomes the key's column order.
        /// </summary>
        public IList<DbColInfo> GetPrimaryKeyColumns()
        {
            List<DbColInfo> l;

            lock (_dbColInfos)
            {
                l = _dbColInfos.FindAll(ci_ => ci_.IsPrimaryKey);
            }

            if (l.Count == 0)
                l = null;

            return l;
        }

        /// <summary>
        /// Picks columns that carry Asc, Desc or Unique; primary-key membership alone does not
        /// qualify. Null when there are none.
        /// </summary>
        public IList<DbColInfo> GetColumnsWithIndex()
        {
            List<DbColInfo> l;

            lock (_dbColInfos)
            {
                l = _dbColInfos.FindAll(ci_ => ci_.Indices.HasFlag(DbColInfo.EIndices.Asc) || ci_.Indices.HasFlag(DbColInfo.EIndices.Desc) || ci_.Indices.HasFlag(DbColInfo.EIndices.Unique));
            }

            if (l.Count == 0)
                l = null;

            return l;
        }

        /// <summary>
        /// Null for an empty Name; otherwise element 0 is the CREATE TABLE text, and with
        /// onlyTable_ false the primary key, each column's index statements and the constraints
        /// follow, with blank entries dropped. Example for table T with A 'INT NOT NULL' and B
        /// 'NVARCHAR (10) NULL': 'CREATE TABLE [T] \r\n(\r\n   [A]    INT NOT NULL, \r\n   [B]
        /// NVARCHAR (10) NULL\r\n)'.
        /// </summary>
        public virtual IList<string> GetDdlCreateTable(bool onlyTable_ = true)
        {
            if (string.IsNullOrEmpty(Name))
                return null;

            string cols = string.Empty;

            int cnt = 0;

            cols = "CREATE TABLE [" + Name + "] \r\n(\r\n";

            lock (_dbColInfos)
            {
                foreach (DbColInfo ic in _dbColInfos)
                {
                    if (string.IsNullOrEmpty(ic.Name) || string.IsNullOrEmpty(ic.CreateParams))
                        continue;

                    // The separator goes only between emitted entries, so skipped columns leave no
                    // stray comma.
                    if (cnt != 0)
                        cols += ", \r\n";

                    cnt++;

                    cols += "   [" + ic.Name + "]    " + ic.CreateParams;
                }

                // A table with no usable column yields an empty string instead of a header with no
                // body.
                if (cnt <= 0)
                    cols = string.Empty;
                else
                    cols += "\r\n)";
            }

            IList<string> rl = new List<string>();

            rl.Add(cols);

            if (!onlyTable_)
            {
                // primary keys ...

                cols = GetDdlCreatePrimaryKey();

                if (cols != null)
                {
                    if (!string.IsNullOrWhiteSpace(cols))
                    {
                        rl.Add(cols);
                    }
                }

                // create indexes

                IList<string> eiDDlList = GetDdlCreateColumnsIndices();

                if (eiDDlList != null && eiDDlList.Count > 0)
                {
                    foreach (string eiDDL in eiDDlList)
                    {
                        if (string.IsNullOrWhiteSpace(eiDDL))
                            continue;

                        rl.Add(eiDDL);
                    }
                }

                // constraints ...
                IList<string> constraints = Constraints;

                if (constraints != null && constraints.Count > 0)
                {
                    foreach (string conDDL in constraints)
                    {
                        if (string.IsNullOrWhiteSpace(conDDL))
                            continue;

                        rl.Add(conDDL);
                    }
                }
            }

            return rl;
        }

        /// <summary>
        /// Example: columns A and B marked primary key on table T give 'ALTER TABLE [T] ADD
        /// CONSTRAINT [TPK] PRIMARY KEY ([A], [B] )'. Null when Name is empty or there is no named
        /// key column.
        /// </summary>
        public virtual string GetDdlCreatePrimaryKey()
        {
            if (string.IsNullOrEmpty(Name))
                return null;

            IList<DbColInfo> pkCols = GetPrimaryKeyColumns();

            if (pkCols == null || pkCols.Count <= 0)
                return null;

            string ddl = "ALTER TABLE [" + Name + "] ADD CONSTRAINT [" + Name + "PK] PRIMARY KEY (";

            int cnt = 0;
            foreach (DbColInfo ci in pkCols)
            {
                if (string.IsNullOrEmpty(ci.Name))
                    continue;

                if (cnt > 0)
                    ddl += ", ";

                cnt++;

                ddl += "[" + ci.Name + "]";
            }

            if (cnt <= 0)
                ddl = null;
            else
                ddl += " )";

            return ddl;
        }

        /// <summary>
        /// Joins the GetDdlCreateColumnIndices results of the indexed columns, in column order;
        /// null when nothing results.
        /// </summary>
        public virtual IList<string> GetDdlCreateColumnsIndices()
        {
            if (string.IsNullOrEmpty(Name))
                return null;

            IList<DbColInfo> l = this.GetColumnsWithIndex();

            if (l == null || l.Count <= 0)
                return null;

            IList<string> rl = new List<string>();

            foreach (DbColInfo ci in l)
            {
                if (string.IsNullOrEmpty(ci.Name))
                    continue;

                IList<string> gl = this.GetDdlCreateColumnIndices(ci);

                if (gl == null || gl.Count <= 0)
                    continue;

                foreach (string gdl in gl)
                {
                    if (string.IsNullOrWhiteSpace(gdl))
                        continue;

                    rl.Add(gdl);
                }
            }

            if (rl.Count <= 0)
                rl = null;

            return rl;
        }

        /// <summary>
        /// Unique adds 'UNIQUE ' to each statement it emits. Example, table User, column Name with
        /// Asc and Desc: first [UserIDXNameDesc] with Desc, then [UserIDXNameAsc] with Asc. Desc
        /// alone gives only the Desc statement, and Asc alone or Unique with no direction gives a
        /// single Asc one.
        /// </summary>
        public virtual IList<string> GetDdlCreateColumnIndices(DbColInfo colInfo_)
        {
            if (colInfo_ == null)
                return null;

            if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(colInfo_.Name))
                return null;

            DbColInfo.EIndices di = colInfo_.Indices;

            if (!di.HasFlag(DbColInfo.EIndices.Asc) && !di.HasFlag(DbColInfo.EIndices.Desc) && !di.HasFlag(DbColInfo.EIndices.Unique))
                return null;

            IList<string> rl = new List<string>();

            string createIndex;

            string descString = "Asc";
            string uniqueString = string.Empty;

            if (di.HasFlag(DbColInfo.EIndices.Unique))
            {
                uniqueString = "UNIQUE ";

                if (!di.HasFlag(DbColInfo.EIndices.Asc) && !di.HasFlag(DbColInfo.EIndices.Desc))
                    di.AddFlag(DbColInfo.EIndices.Asc);
            }

            // Both directions requested: the Desc index is added here and the Asc one below, since
            // descString keeps its Asc default.
            if (di.HasFlag(DbColInfo.EIndices.Asc) && di.HasFlag(DbColInfo.EIndices.Desc))
            {
                createIndex = string.Format(SqlCreateColIdx, Name, colInfo_.Name, "Desc", uniqueString);

                rl.Add(createIndex);
            }
            else if (di.HasFlag(DbColInfo.EIndices.Desc))
                descString = "Desc";

            createIndex = string.Format(SqlCreateColIdx, Name, colInfo_.Name, descString, uniqueString);

            rl.Add(createIndex);

            return rl;
        }

        /// <summary>
        /// Looks the column up ignoring case; an unknown name passes null on, which yields null.
        /// </summary>
        public virtual IList<string> GetDdlCreateColumnIndices(string colName_)
        {
            IList<string> rl;

            if (string.IsNullOrWhiteSpace(colName_))
                rl = null;
            else
            {
                DbColInfo col;

                lock (_dbColInfos)
                {
                    col = _dbColInfos.FirstOrDefault(ci_ => ci_.Name.Equals(colName_, StringComparison.InvariantCultureIgnoreCase));
                }

                rl = this.GetDdlCreateColumnIndices(col);
            }

            return rl;
        }

        /// <summary>
        /// colNames_ names the columns the live table already has. Each model column missing from
        /// it gets an ADD COLUMN followed by its index statements, and with doRemoveCols_ each
        /// listed name the model lacks gets a DROP COLUMN after all the additions. Example: model
        /// A, B, C and colNames_ {a, D} with removal gives ADD B, ADD C, then DROP D ('a' matches A
        /// ignoring case). A null or empty colNames_ adds every column and drops nothing; null is
        /// returned when no statement results.
        /// </summary>
        public virtual IList<string> GetDdlAddRemoveColumns(IList<string> colNames_, bool doRemoveCols_ = false)
        {
            IList<string> rl = new List<string>();
            List<DbColInfo> l;

            if (colNames_ == null || colNames_.Count <= 0)
            {
                if (colNames_ == null)
                    colNames_ = new List<string>();

                // all columns ...
                l = _dbColInfos;
            }
            else
            {
                // only missing ...
                lock (_dbColInfos)
                {
                    l = _dbColInfos.FindAll(ci_ => !colNames_.Contains(ci_.Name, StringComparer.InvariantCultureIgnoreCase));
                }
            }

            if (l.Count > 0)
            {
                foreach (DbColInfo ci in l)
                {
                    string addColSql = string.Format(SqlAddColumn, Name, ci.Name, ci.CreateParams);

                    rl.Add(addColSql);

                    IList<string> leiDDlList = GetDdlCreateColumnIndices(ci);

                    if (leiDDlList != null && leiDDlList.Count > 0)
                    {
                        foreach (string eiDDL in leiDDlList)
                        {
                            if (string.IsNullOrWhiteSpace(eiDDL))
                                continue;

                            rl.Add(eiDDL);
                        }
                    }
                }
            }

            if (doRemoveCols_ && colNames_.Count > 0)
            {
                IList<string> rcList = new List<string>();

                foreach (string cn in colNames_)
                {
                    if (this.GetColumn(cn) == null)
                        rcList.Add(cn);
                }

                if (rcList.Count > 0)
                {
                    foreach (string cn in rcList)
                    {
                        string remColSql = string.Format(SqlDropColumn, Name, cn);

                        rl.Add(remColSql);
                    }
                }
            }

            if (rl.Count <= 0)
                rl = null;

            return rl;
        }
    }
}
