/*
 * Base for database exceptions: records the database path, an optional DatabaseInfo and a caption,
 * and builds a localized message whose format takes the path as {0} and a line break as {1}. The
 * three-argument constructor does the work; the shorter ones pass a null inner exception. It runs
 * InitInstance with the default text, and subclasses then call InitInstance again with their own
 * format, so the later call sets the message.
 */
using System;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Database.Exception
{
    public abstract class TaldetecDatabaseBaseException : TaldetecBaseException
    {
        #region Attributes & Properties

        //=====================================================================
        public DatabaseInfo DbInfo
        {
            get;
            protected set;
        } // public DatabaseInfo DbInfo

        //=====================================================================
        public string DbPath
        {
            get;
            protected set;
        } // public string DbPath

        //=====================================================================
        public string CaptionText
        {
            get;
            protected set;
        } // public string CaptionText
        #endregion // Attributes & Properties


        #region Constructors & Initialization

        //=====================================================================
        protected TaldetecDatabaseBaseException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // protected TaldetecDatabaseBaseException(string dbPath_)

        //=====================================================================
        protected TaldetecDatabaseBaseException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // protected TaldetecDatabaseBaseException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        protected TaldetecDatabaseBaseException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, ExceptionSeverity.Error, null, null)
        {
            TypeChecker.TextLength("Database name", dbPath_, 1, 350);

            // When no path is given and the wrapped DotNetException is itself a database
            // exception, its path is reused.
            var dbException = DotNetException as TaldetecDatabaseBaseException;
            if (string.IsNullOrWhiteSpace(dbPath_) && dbException != null)
            {
                DbPath = dbException.DbPath;
            }
            else
            {
                DbPath = dbPath_;
            }

            DbInfo = dbInfo_;

            InitInstance();
        } // protected TaldetecDatabaseBaseException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)

        //=====================================================================
        protected void InitInstance(string msgTextFmt_ = null, string captionText_ = null)
        {
            string msgTextFmt;
            if (string.IsNullOrWhiteSpace(msgTextFmt_))
            {
                // With no format passed, text id 533 is used, with an English fallback.
                msgTextFmt = MultiLangBase<ml>.ml_string(533, "Error accessing database{1}  {0}");
            }
            else
            {
                msgTextFmt = msgTextFmt_;
            }

            if (string.IsNullOrWhiteSpace(captionText_))
            {
                // The caption is the format text before {1}, so "Error accessing database{1}  {0}"
                // gives "Error accessing database". If {1} is missing or at position 0,
                // CaptionText keeps its earlier value.
                int pos = msgTextFmt.IndexOf("{1}", StringComparison.CurrentCulture);
                if (pos > 0)
                {
                    CaptionText = msgTextFmt.Substring(0, pos);
                    CaptionText = string.Format(CaptionText, string.Empty).Trim();
                }
            }

            // Without a path, the message is only the caption.
            if (string.IsNullOrWhiteSpace(DbPath))
            {
                MessageTextId = CaptionText;
            }
            else
            {
                // {0} receives the path and {1} a line break, so a path x.db gives the caption, a
                // line break, two spaces, then x.db.
                MessageTextId = string.Format(msgTextFmt, DbPath, Environment.NewLine);
            }
            PlaceHolderMessages.Add(new MessageTextPlaceholder(DbPath));

            // Files every derived exception under the database category.
            CategoryId = ExceptionCategory.Database;
        } // protected void InitInstance()

        #endregion // Constructors & Initialization
    } // public abstract class TaldetecDatabaseBaseException : TaldetecBaseException
} // namespace Taldetec.Api.Database.Exception
