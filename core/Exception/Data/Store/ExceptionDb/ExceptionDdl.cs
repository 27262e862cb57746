/*
 * Describes the exception database schema: one ExceptionLog table and four child tables, each with
 * an excId column linked to it by a cascading foreign key. The constructor gathers the table
 * descriptions into a list and passes them to the base CreateDdlList. ExceptionDatabase.Create
 * hands a new instance to the base database creation.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;

namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    internal class ExceptionDdl : BaseDdl
    {

        public ExceptionDdl()
        {
            // constructor utility for all tables DDL that needs a parent table exist
            CreateDdlList();
        }

        /// <summary>
        /// Adds ExceptionLog before the child tables, because each child's Constraints text names
        /// it as the parent table.
        /// </summary>
        private void CreateDdlList()
        {
            List<ITableDdl> list = new List<ITableDdl>();

            // crreate all tables DDL
            list.Add(new ExceptionLogDdl());
            list.Add(new SuggestionDdl());
            list.Add(new StacktraceInfoDdl());
            list.Add(new MessageTextPlaceholderDdl());
            list.Add(new EffectTextPlaceholderDdl());

            CreateDdlList(list);
        }

        /// <summary>
        /// Parent table. excId starts at 1, grows by 1 per row and is the key the child tables
        /// refer to. Text columns cap their lengths, for example 512 characters for the resource
        /// ids and 100 for user and domain names.
        /// </summary>
        class ExceptionLogDdl : BaseTableDdl
        {
            public ExceptionLogDdl()
                : base("ExceptionLog")
            {
                AddColumn("excId", @"INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimeryKey);
                AddColumn("excErrorDateTime", @"DATETIME NULL");
                AddColumn("excMessageRessourceId", @"NVARCHAR (512) NULL");
                AddColumn("excEffectRessourceId", @"NVARCHAR (512) NULL");
                AddColumn("excNetExceptionType", @"NVARCHAR (255) NULL");
                AddColumn("excTaldetecExceptionType", @"NVARCHAR (255) NULL");
                AddColumn("excCategoryId", @"INT NULL");
                AddColumn("excSeverityId", @"INT NULL");
                AddColumn("excComputerName", @"NVARCHAR (255) NULL");
                AddColumn("excOperatingSystemName", @"NVARCHAR (255) NULL");
                AddColumn("excOperatingSystemVersion", @"NVARCHAR (255) NULL");
                AddColumn("excNetFrameworkVersion", @"NVARCHAR (255) NULL");
                AddColumn("excTaldetecUserName", @"NVARCHAR (100) NULL");
                AddColumn("excWindowsUserName", @"NVARCHAR (100) NULL");
                AddColumn("excWindowsDomainName", @"NVARCHAR (100) NULL");
                AddColumn("excInteractiveLogon", @"BIT NULL");
            }
        }

        /// <summary>
        /// Child rows of ExceptionLog keyed by sugId. excId may be null, and a row with a null
        /// excId belongs to no exception.
        /// </summary>
        class SuggestionDdl : BaseTableDdl
        {
            public SuggestionDdl()
                : base("Suggestion")
            {
                AddColumn("sugId", @"INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimeryKey);
                AddColumn("excId", @"INT NULL");
                AddColumn("sugRessourceId", @"NVARCHAR (512) NULL");
            }

            /// <summary>
            /// Builds a new list on every read, holding one statement.
            /// </summary>
            public override IList<string> Constraints
            {
                get
                {
                    IList<string> retVal = new List<string>();
                    // For a Name of Suggestion this formats to ALTER TABLE [Suggestion] ADD
                    // CONSTRAINT [FKExceptionLogSuggestion] FOREIGN KEY ( [excId] ) REFERENCES
                    // [ExceptionLog] ( excId ) ON DELETE CASCADE, so deleting an ExceptionLog row
                    // also deletes its suggestions.
                    retVal.Add(String.Format(@"ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "ExceptionLog", "excId", "excId", @"ON DELETE CASCADE"));
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Stack trace entries (line, file, module, method) of an exception; the same cascading key
        /// as in SuggestionDdl removes them together with their ExceptionLog row.
        /// </summary>
        class StacktraceInfoDdl : BaseTableDdl
        {
            public StacktraceInfoDdl()
                : base("StacktraceInfo")
            {
                AddColumn("stiId", @"INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimeryKey);
                AddColumn("excId", @"INT NULL");
                AddColumn("stiLineNumber", @"INT NULL");
                AddColumn("stiFileName", @"NVARCHAR (255) NULL");
                AddColumn("stiModulName", @"NVARCHAR (255) NULL");
                AddColumn("stiMethodName", @"NVARCHAR (255) NULL");
            }

            public override IList<string> Constraints
            {
                get
                {
                    IList<string> retVal = new List<string>();
                    retVal.Add(String.Format(@"ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "ExceptionLog", "excId", "excId", @"ON DELETE CASCADE"));
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Unlike the other child tables, excId is NOT NULL here, so every placeholder value must
        /// carry an excId.
        /// </summary>
        class MessageTextPlaceholderDdl : BaseTableDdl
        {
            public MessageTextPlaceholderDdl()
                : base("MessageTextPlaceholder")
            {
                AddColumn("mtpId", @"INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimeryKey);
                AddColumn("excId", @"INT NOT NULL");
                AddColumn("mtpValue", @"NVARCHAR (255) NULL");
            }

            public override IList<string> Constraints
            {
                get
                {
                    IList<string> retVal = new List<string>();
                    retVal.Add(String.Format(@"ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "ExceptionLog", "excId", "excId", @"ON DELETE CASCADE"));
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Placeholder values for the effect text, allowing up to 1024 characters against 255 in
        /// MessageTextPlaceholder; excId is nullable, as in Suggestion.
        /// </summary>
        class EffectTextPlaceholderDdl : BaseTableDdl
        {
            public EffectTextPlaceholderDdl()
                : base("EffectTextPlaceholder")
            {
                AddColumn("etpId", @"INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimeryKey);
                AddColumn("excId", @"INT NULL");
                AddColumn("etpValue", @"NVARCHAR (1024) NULL");
            }

            public override IList<string> Constraints
            {
                get
                {
                    IList<string> retVal = new List<string>();
                    // Same statement pattern as in SuggestionDdl, giving the constraint name
                    // FKExceptionLogEffectTextPlaceholder.
                    retVal.Add(String.Format(@"ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "ExceptionLog", "excId", "excId", @"ON DELETE CASCADE"));
                    return retVal;
                }
            }
        }


    }
}
