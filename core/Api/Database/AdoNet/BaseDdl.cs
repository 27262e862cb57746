/*
 * Collects, in run order, the DDL statements that create a database schema from a set of table
 * descriptions. CreateDdlList, called from the list constructor or by a subclass, puts a
 * DatabaseInfos table first and then walks the tables three times: create-table and primary-key
 * statements first, then column indexes, then constraints. Statements go into a list guarded by a
 * lock, and callers read it through a count, an index or a snapshot copy.
 */
namespace Taldetec.Api.Database.AdoNet
{
    using System.Collections.Generic;
    using System.Linq;

    public class BaseDdl
    {
        /// <summary>
        /// Table descriptions kept once each in the order first seen; a table listed twice is
        /// stored once here, but its statements are still emitted twice.
        /// </summary>
        private List<ITableDdl> _tablesDdls = new List<ITableDdl>();

        private List<string> _ddl = new List<string>();

        public int CreateDdlCmdsCount
        {
            get
            {
                lock (_ddl)
                    return _ddl.Count;
            }
        }

        public IList<string> CreateDdlCmds
        {
            get
            {
                lock (_ddl)
                    return (new List<string>(_ddl));
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the index is outside 0..Count-1.
        /// </summary>
        public string this[int index_]
        {
            get
            {
                string t = null;

                lock (_ddl)
                {
                    if (index_ >= 0 && index_ < _ddl.Count)
                    {
                        t = _ddl[index_];
                    }
                }

                return t;
            }
        }

        public IList<ITableDdl> TablesDdls
        {
            get
            {
                lock (_tablesDdls)
                    return (new List<ITableDdl>(_tablesDdls));
            }
        }

        /// <summary>
        /// Skips null or blank input, so a table whose AlterTableKey is null adds no entry; stored
        /// text is trimmed.
        /// </summary>
        protected void AddCreateDdl(string value_)
        {
            if (string.IsNullOrWhiteSpace(value_))
                return;

            lock (_ddl)
            {
                _ddl.Add(value_.Trim());
            }
        }

        public BaseDdl()
        {
        }

        public BaseDdl(IList<ITableDdl> tableList_)
        {
            CreateDdlList(tableList_);
        }

        /// <summary>
        /// Statements accumulate, so calling this again appends to what earlier calls produced.
        /// </summary>
        protected void CreateDdlList(IList<ITableDdl> tableList_)
        {
            // A null list becomes empty, giving only the DatabaseInfos statements; a non-null list
            // is changed in place by the insert below, and a fixed-size list such as an array
            // throws NotSupportedException there.
            if (tableList_ == null)
                tableList_ = new List<ITableDdl>();

            // [0] = DatabaseInfos (Major, Minor, ...)
            tableList_.Insert(0, (new DatabaseInfosDdl()));

            // create tables and its primary keys ...
            foreach (ITableDdl ttDdl in tableList_)
            {
                lock (_tablesDdls)
                {
                    if (!_tablesDdls.Contains(ttDdl))
                    {
                        _tablesDdls.Add(ttDdl);
                    }
                }

                AddCreateDdl(ttDdl.CreateTable);
                AddCreateDdl(ttDdl.AlterTableKey);
            }

            // alter column indexes ...
            foreach (ITableDdl ttDdl in tableList_)
            {
                // Indexes start only after every table has been created, and constraints only
                // after all indexes, so a statement naming another table in the list runs after
                // that table exists.
                IList<string> createTableIndices = ttDdl.AlterTableKeys;

                if (createTableIndices != null && createTableIndices.Count > 0)
                {
                    foreach (string akDdl in createTableIndices)
                    {
                        AddCreateDdl(akDdl);
                    }
                }
            }

            // constraints ...
            foreach (ITableDdl ttDdl in tableList_)
            {
                IList<string> constraints = ttDdl.Constraints;

                if (constraints != null && constraints.Count > 0)
                {
                    foreach (string conDDL in constraints)
                    {
                        AddCreateDdl(conDDL);
                    }
                }
            }
        }

        /// <summary>
        /// Built-in table that CreateDdlList places first; its columns go into CREATE TABLE in the
        /// order added.
        /// </summary>
        protected class DatabaseInfosDdl : BaseTableDdl
        {
            public DatabaseInfosDdl()
                : base("DatabaseInfos")
            {
                AddColumn("dbiID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PK);
                AddColumn("dbiCreateAt", "DATETIME NOT NULL", DbColInfo.EIndices.None);
                AddColumn("dbiCreateByUser", "NVARCHAR (100) NOT NULL", DbColInfo.EIndices.None);
                AddColumn("dbiMajor", "INT NOT NULL", DbColInfo.EIndices.None);
                AddColumn("dbiMinor", "INT NOT NULL", DbColInfo.EIndices.None);
                AddColumn("dbiTypeName", "NVARCHAR (15) NOT NULL", DbColInfo.EIndices.None);
            }
        }
    }
}
