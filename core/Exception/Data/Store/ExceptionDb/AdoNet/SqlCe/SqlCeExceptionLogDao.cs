/*
 * Stores and reads exception log records in a SqlCe database through MyDb, and handles the child
 * records in other tables through the DAOs from DataAccess. Each child DAO is pointed at this
 * instance's MyDb with SetDb before use, so all work goes to one database. InsertExceptionLogAll
 * writes the ExceptionLog row first, copies its new id into each stack trace and message
 * placeholder, and then inserts those children. Reads go the other way: they load ExceptionLog
 * rows and attach the children whose exception id matches. OpenConnection reports whether the
 * connection was already open, and the callers here close it only when that flag is false.
 * Inserts, deletes and single-log child loading are serialized on _lockObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;

using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Logging;

namespace Taldetec.Exception.Data.Store.ExceptionDb.AdoNet.SqlCe
{
    internal class SqlCeExceptionLogDao : SqlCeBase, IExceptionLogDao
    {
        #region private

        #region members

        /// <summary>
        /// Instance-wide monitor for inserts, deletes and GetExceptionInfo; it is held for the
        /// whole of InsertExceptionLogAll, so a parent row and its children are written without
        /// another locked call in between.
        /// </summary>
        private object _lockObject = new object();

        #endregion members

        #region ctors

        public SqlCeExceptionLogDao( ) { }

        /// <summary>
        /// Binds the DAO to an existing database. With the parameterless constructor MyDb stays
        /// unset: InsertExceptionLogAll then throws, and several read members return null or -1.
        /// </summary>
        public SqlCeExceptionLogDao(Database db_)
        {
            MyDb = db_;
        }

        #endregion ctors

        #region methods

        /// <summary>
        /// Returns the same object with its new id and database file name filled in, or null for a
        /// null argument; any database failure is logged and rethrown as
        /// TaldetecDatabaseSaveFailedException.
        /// </summary>
        private ExceptionLog InsertExceptionLog(ExceptionLog excLog_)
        {
            #region exception validation

            if (excLog_ == null) { return null; }

            #endregion exception validation

            // Every value is inlined: strings go through DatabaseUtilities.Escape, the category
            // and severity ids go in as plain integers, and the flag goes through CheckBool.
            StringBuilder sql = new StringBuilder( );

            sql.Append(" INSERT INTO ExceptionLog (excErrorDateTime,");
            sql.Append("        excMessageRessourceId,excEffectRessourceId,excNetExceptionType,excTaldetecExceptionType,excCategoryId,excSeverityId,");
            sql.Append("        excComputerName,excOperatingSystemName,excOperatingSystemVersion,");
            sql.Append("                           excNetFrameworkVersion,excTaldetecUserName,excWindowsUserName,excWindowsDomainName,excInteractiveLogon)");
            sql.Append("  VALUES( ");
            // ConvertDatum output is wrapped in quotes, as in DeletAllErrosByDate, so stored dates
            // and delete cut-offs use the same text form.
            sql.Append("          '" + DatabaseUtilities.ConvertDatum( excLog_.ErrorDateTime ) + "', ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.MessageRessourceId, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.EffectRessourceId, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.NetExceptionType, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.TaldetecExceptionType, true, false) + ", ");
            sql.Append("          " + excLog_.CategoryId + ", ");
            sql.Append("          " + excLog_.SeverityId + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.ComputerName, true, false ) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.OperatingSystemName, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.OperatingSystemVersion, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.NetFrameworkVersion, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.TaldetecUserName, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.WindowsUserName, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.Escape( excLog_.WindowsDomainName, true, false) + ", ");
            sql.Append("          " + DatabaseUtilities.CheckBool( excLog_.InteractiveLogon ) + ") ");

            try
            {
                // This id becomes the parent key that InsertStackTraceInfo and InsertMessageText
                // copy into every child row.
                int id = MyDb.Insert( sql.ToString( ), true);

                excLog_.ExceptionLogId = id;
                excLog_.DbPath = MyDb.DBFileName;

                return excLog_;
            }
            catch( System.Exception ex)
            {
                Tracker.WriteToProtocol( MethodInfo.GetCurrentMethod(), ex );

                throw new TaldetecDatabaseSaveFailedException(ex, "ExceptionLog", "InsertExceptionLog");
            }
        }

        /// <summary>
        /// Appends every message placeholder stored for excLog_.ExceptionLogId to its
        /// MessagePlaceHolders collection, leaving existing entries in place; a null log is
        /// ignored.
        /// </summary>
        private void GetAllMessages(ExceptionLog excLog_)
        {
            #region exception validation

            if (excLog_ == null) { return; }

            #endregion exception validation

            var messDao = DataAccess.MessageTextDao;
            messDao.SetDb(base.MyDb);

            IList<MessageTextPlaceholder> messages = messDao.GetPlaceholderMessages(excLog_.ExceptionLogId);

            foreach( MessageTextPlaceholder item in messages)
            {
                excLog_.MessagePlaceHolders.Add(item);
            }
        }

        /// <summary>
        /// Appends every stack trace stored for the log's id to StackInfos, using the shared
        /// StackTraceInfoDao repointed at this database.
        /// </summary>
        private void GetAllStacktraces(ExceptionLog excLog_)
        {
            #region exception validation

            if (excLog_ == null) { return; }

            #endregion exception validation

            var messDao = DataAccess.StackTraceInfoDao;
            messDao.SetDb(base.MyDb);

            IList<StackTraceInfo> stackTraceInfos = messDao.GetStackTraceInfos(excLog_.ExceptionLogId);

            foreach( StackTraceInfo item in stackTraceInfos)
            {
                excLog_.StackInfos.Add(item);
            }
        }

        /// <summary>
        /// Maps every row in table order; an empty table gives an empty list, not null.
        /// </summary>
        private static IList<ExceptionLog> MakeExceptionLogs( DataTable dt_)
        {
            IList<ExceptionLog> excLogList = new List<ExceptionLog>( );

            foreach( DataRow row in dt_.Rows)
            {
                excLogList.Add( MakeExceptionLog( row ) );
            }

            return excLogList;
        }

        /// <summary>
        /// Columns are read by name. Ids go through int.Parse with the invariant culture and
        /// excInteractiveLogon goes through bool.Parse, so a DBNull or malformed value throws
        /// instead of defaulting. The child collections are not filled here.
        /// </summary>
        private static ExceptionLog MakeExceptionLog(DataRow row_)
        {
            #region exception validation

            if (row_ == null) { return null; }

            #endregion exception validation

            ExceptionLog excLog = new ExceptionLog(new ExceptionStruct
                                                   {
                                                       _exceptionLogId = int.Parse( row_["excId"].ToString(), CultureInfo.InvariantCulture),
                                                       _errorDateTime = DatabaseUtilities.CheckDate( row_["excErrorDateTime"] ),
                                                       _msgResId = row_["excMessageRessourceId"].ToString(),
                                                       _effectResId = row_["excEffectRessourceId"].ToString(),
                                                       _netExceptionType = row_["excNetExceptionType"].ToString(),
                                                       _taldetecExceptionType = row_["excTaldetecExceptionType"].ToString(),
                                                       _categoryId = int.Parse( row_["excCategoryId"].ToString(), CultureInfo.InvariantCulture),
                                                       _severityId = int.Parse( row_["excSeverityId"].ToString(), CultureInfo.InvariantCulture),
                                                       _compName = row_["excComputerName"].ToString(),
                                                       _osName = row_["excOperatingSystemName"].ToString(),
                                                       _osVersion = row_["excOperatingSystemVersion"].ToString(),
                                                       _netVersion = row_["excNetFrameworkVersion"].ToString(),
                                                       _taldetecUserName = row_["excTaldetecUserName"].ToString(),
                                                       _winUserName = row_["excWindowsUserName"].ToString(),
                                                       _winDomain = row_["excWindowsDomainName"].ToString( ),
                                                       _interactLogon = bool.Parse( row_["excInteractiveLogon"].ToString( ) )
                                                   });

            return excLog;
        }

        /// <summary>
        /// Stamps each stack trace with the parent's id before inserting it, so entries built
        /// before the parent row existed still point at it. Null entries are skipped, and a null
        /// collection inserts nothing.
        /// </summary>
        private void InsertStackTraceInfo(ExceptionLog excLog_)
        {
            #region exception validation

            if (excLog_ == null) { return; }

            if (excLog_.StackInfos == null) { return; }

            #endregion exception validation

            int id = excLog_.ExceptionLogId;

            foreach( StackTraceInfo item in excLog_.StackInfos)
            {
                #region exception validation

                if(item == null) { continue; }

                #endregion exception validation

                item.ExcId = id; // always use the catched id

                // The DAO is fetched and repointed inside the loop, once per item, so every insert
                // goes to this instance's database.
                var stackDao = DataAccess.StackTraceInfoDao;
                stackDao.SetDb( base.MyDb );

                stackDao.InsertStackTraceInfo( item );
            }
        }

        /// <summary>
        /// Same pattern as InsertStackTraceInfo for message placeholders: it sets each item's
        /// ExceptionLogId to the parent's id, skips null items and inserts the rest one by one.
        /// </summary>
        private void InsertMessageText(ExceptionLog excLog_)
        {
            #region exception validation

            if (excLog_ == null) { return; }

            if (excLog_.MessagePlaceHolders == null) { return; }

            #endregion exception validation

            int id = excLog_.ExceptionLogId;

            foreach( MessageTextPlaceholder item in excLog_.MessagePlaceHolders)
            {
                #region exception validation

                if(item == null) { continue; }

                #endregion exception validation

                item.ExceptionLogId  = id; // always use the catched id

                var msgDao = DataAccess.MessageTextDao;
                msgDao.SetDb( base.MyDb );

                msgDao.InsertPlaceHolderMessage( item );
            }
        }

        #region improve performance

        /// <summary>
        /// Groups the items that share one exception id, so a reader can find all children of a log
        /// with one dictionary lookup instead of scanning every child list for each log.
        /// </summary>
        private class ItemContainer<T>
        {
            private int _id;

            private IList<T> _suggestions = new List<T>();

            public ItemContainer( int id_ )
            {
                _id = id_;
            }

            public int ID => _id;

            public void Add(T suggestion_)
            {
                _suggestions.Add( suggestion_ );
            }

            /// <summary>
            /// Yields the items in the order they were added.
            /// </summary>
            public IEnumerable<T> Items
            {
                get
                {
                    foreach( T item in _suggestions)
                    {
                        yield return item;
                    }
                }
            }

            public delegate int GetIdHandler(T item_);

            /// <summary>
            /// Adds each item to the container for its key and creates that container the first
            /// time the key appears. Example: items with ids 3, 5, 3 give two entries: key 3 holds
            /// two items in input order and key 5 holds one. The id handlers in this class give a
            /// null item the key -1. The map passed in is extended, not cleared.
            /// </summary>
            public static void MapBuilder(IList<T> suggestionsIn_, IDictionary<int, ItemContainer<T>> suggestionMap_, GetIdHandler getId_)
            {
                foreach (T item in suggestionsIn_)
                {
                    ItemContainer<T> containerItem;

                    int key = getId_( item );

                    if (suggestionMap_.ContainsKey(key))
                    {
                        containerItem = suggestionMap_[key];
                    }
                    else
                    {
                        containerItem = new ItemContainer<T>(key);
                        suggestionMap_[key] = containerItem;
                    }

                    containerItem.Add(item);
                }
            }
        }

        #endregion improve performance

        #endregion methods

        #endregion private

        #region public

        #region methods

        /// <summary>
        /// Writes a complete exception log and returns its new ExceptionLogId. It returns -1 for a
        /// null argument or when the connection cannot be opened, and throws when no database is
        /// set. Children are inserted only after the parent insert has produced an id, because both
        /// loops copy that id into every child.
        /// </summary>
        public int InsertExceptionLogAll(ExceptionLog excLog_)
        {
            #region exception validation

            if( excLog_ == null ) { return -1; }

            if( MyDb == null ) throw new TaldetecDatabaseSaveFailedException( new NullReferenceException("Database not set"), "ExceptionLog", "InsertExceptionLogAll" );

            #endregion exception validation

            lock( _lockObject )
            {
                ExceptionLog excLog = null;
                bool bConnectionIsOpen;

                // The finally block closes the connection only when bConnectionIsOpen is false,
                // and it runs even when an insert throws.
                if (!MyDb.OpenConnection(out bConnectionIsOpen))
                {
                    return -1;
                }

                try
                {
                    // If the parent insert throws, the exception leaves this method after the
                    // finally block runs, and no children are written.
                    excLog = InsertExceptionLog(excLog_);

                    if (excLog != null)
                    {
                        // insert stacktrace infos
                        InsertStackTraceInfo(excLog);

                        // insert messages
                        InsertMessageText(excLog);
                    }
                }
                finally
                {
                    if (!bConnectionIsOpen)
                    {
                        // cover running exception by closing this action
                        if (MyDb != null)
                        {
                            MyDb.CloseConnection();
                        }
                    }
                }

                if (excLog == null) { return -1; }

                return excLog.ExceptionLogId;
            }
        }

        /// <summary>
        /// Deletes every ExceptionLog row whose excErrorDateTime is at or before dt_ and returns
        /// the count reported by MyDb.Update. Unlike the other write methods, it does not open a
        /// connection itself.
        /// </summary>
        public int DeletAllErrosByDate(DateTime dt_)
        {
            int number = 0;

            StringBuilder sb = new StringBuilder();
            sb.Append(" DELETE FROM ExceptionLog ");
            sb.Append(" WHERE excErrorDateTime <= '" + DatabaseUtilities.ConvertDatum(dt_) + "'");

            lock( _lockObject )
            {
                number = MyDb.Update( sb.ToString() );
            }

            return number;
        }

        /// <summary>
        /// Deletes all ExceptionLog rows, then calls ResetIdentity with arguments 1, 1 on the id
        /// columns of ExceptionLog, Suggestion, StackTraceInfo, MessageTextPlaceholder and
        /// EffectTextPlaceholder. Only the ExceptionLog delete is issued here. Returns the number
        /// of deleted rows, or 0 when the connection cannot be opened.
        /// </summary>
        public int DeleteCompleteDbInfos( )
        {
            int number = 0;

            string sb = " DELETE FROM ExceptionLog ";

            lock( _lockObject )
            {
                bool bConnectionIsOpen;

                if( MyDb.OpenConnection(out bConnectionIsOpen) )
                {
                    try
                    {
                        number = MyDb.Update( sb );

                        MyDb.ResetIdentity( "ExceptionLog", "excId", 1, 1 );
                        MyDb.ResetIdentity( "Suggestion", "sugId", 1, 1 );
                        MyDb.ResetIdentity( "StackTraceInfo", "stiId", 1, 1 );
                        MyDb.ResetIdentity( "MessageTextPlaceholder", "mtpId", 1, 1 );
                        MyDb.ResetIdentity( "EffectTextPlaceholder", "etpId", 1, 1);
                    }
                    finally
                    {
                        if( !bConnectionIsOpen )
                        {
                            // cover running exception by closing this action
                            if( MyDb != null )
                            {
                                MyDb.CloseConnection( );
                            }
                        }
                    }
                }
            }

            return number;
        }

        /// <summary>
        /// Loads every exception log unsorted, then reads four child tables in bulk and groups each
        /// by exception id with ItemContainer, so each log needs a dictionary lookup rather than
        /// its own query. Stack traces and message placeholders are attached to the logs. Returns
        /// null if the connection cannot be opened.
        /// </summary>
        public IList<ExceptionLog> AllExceptionInfos
        {
            get
            {
                bool bConnectionIsOpen;

                if (!MyDb.OpenConnection(out bConnectionIsOpen))
                {
                    return null;
                }

                IList<ExceptionLog> exInfos = null;

                try
                {
                    exInfos = GetExceptionLogs(string.Empty);

                    // All four child lists are read while this connection is open, before any
                    // mapping starts.
                    var suggestions     = GetSuggestions();
                    var stackTraces     = GetStacktraceInfos();
                    var messages        = GetMessageTextPlaceholders();
                    var effectMessages  = GetEffectMessagePlaceholders();

                    var suggestionMap =  new Dictionary<int, ItemContainer<Suggestion>>();
                    ItemContainer<Suggestion>.MapBuilder( suggestions, suggestionMap, GetSuggestionId );

                    var stackMap = new Dictionary<int, ItemContainer<StackTraceInfo>>( );
                    ItemContainer<StackTraceInfo>.MapBuilder( stackTraces, stackMap, GetStacktraceId );

                    var messageMap = new Dictionary<int, ItemContainer<MessageTextPlaceholder>>();
                    ItemContainer<MessageTextPlaceholder>.MapBuilder( messages, messageMap, GetMessagePlaceholderId );

                    var effectmessageMap = new Dictionary<int, ItemContainer<EffectTextPlaceholder>>();
                    ItemContainer<EffectTextPlaceholder>.MapBuilder( effectMessages, effectmessageMap, GetEffectPlaceholderId );

                    foreach( ExceptionLog excLog in exInfos)
                    {
                        ItemContainer<StackTraceInfo> stackTraceInfo;

                        #region load stacktraceInfo

                        try
                        {
                            if (stackMap.ContainsKey(excLog.ExceptionLogId))
                            {
                                stackTraceInfo = stackMap[excLog.ExceptionLogId];

                                foreach (var item in stackTraceInfo.Items)
                                {
                                    // A log whose StackInfos is null gets no stack traces, rather
                                    // than a new collection.
                                    if (excLog.StackInfos != null)
                                    {
                                        excLog.StackInfos.Add(item);
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), ex);
                            // A failure here leaves this log's stack traces null rather than
                            // partly filled, and the loop still goes on to the message
                            // placeholders and the next log.
                            excLog.StackInfos = null;
                        }

                        #endregion load stacktraceInfo

                        ItemContainer<MessageTextPlaceholder> messageTextPlaceholder;

                        #region load messages

                        try
                        {
                            if (messageMap.ContainsKey(excLog.ExceptionLogId))
                            {
                                messageTextPlaceholder = messageMap[excLog.ExceptionLogId];

                                foreach (var item in messageTextPlaceholder.Items)
                                {
                                    if (excLog.MessagePlaceHolders != null)
                                    {
                                        excLog.MessagePlaceHolders.Add(item);
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), ex);
                            // Same handling for message placeholders: the failure is logged, the
                            // collection is set to null, and the other logs are still processed.
                            excLog.MessagePlaceHolders = null;
                        }

                        #endregion load messages
                    }
                }
                finally
                {
                    if( !bConnectionIsOpen )
                    {
                        // cover running exception by closing this action
                        if( MyDb != null )
                        {
                            MyDb.CloseConnection( );
                        }
                    }
                }

                return exInfos;
            }
        }

        /// <summary>
        /// Each of these getters repoints the shared DAO from DataAccess at this database and reads
        /// its whole table.
        /// </summary>
        private IList<EffectTextPlaceholder> GetEffectMessagePlaceholders()
        {
            IEffectTextPlaceholderDao es = DataAccess.EffectMessageTextDao;
            es.SetDb(base.MyDb);

            return es.GetPlaceholderEffectMessages();
        }

        private IList<MessageTextPlaceholder> GetMessageTextPlaceholders()
        {
            IMessageTextPlaceholderDao ms = DataAccess.MessageTextDao;
            ms.SetDb( base.MyDb );

            return ms.GetPlaceholderMessages();
        }

        private IList<StackTraceInfo> GetStacktraceInfos()
        {
            IStackTraceInfoDao ss = DataAccess.StackTraceInfoDao;
            ss.SetDb( base.MyDb );

            return ss.GetStackTraceInfos();
        }

        private IList<Suggestion> GetSuggestions()
        {
            ISuggestionDao sg = DataAccess.SuggestionDao;
            sg.SetDb( base.MyDb );

            return sg.GetSuggestions();
        }

        /// <summary>
        /// Fills the stack traces and message placeholders of one log while holding the lock and
        /// opens the connection only if needed. Nothing is loaded when the connection cannot be
        /// opened, and both loaders ignore a null log.
        /// </summary>
        private void GetExceptionInfo(ExceptionLog excLog_)
        {
            lock( _lockObject )
            {
                bool bConnectionIsOpen;

                if( MyDb.OpenConnection(out bConnectionIsOpen) )
                {
                    try
                    {
                        // ermittle alle Stacktrace Infos
                        GetAllStacktraces(excLog_);

                        // ermittle alle Messages
                        GetAllMessages(excLog_);
                    }
                    finally
                    {
                        if( !bConnectionIsOpen )
                        {
                            // cover running exception by closing this action
                            if( MyDb != null )
                            {
                                MyDb.CloseConnection( );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole ExceptionLog table. When orderexpression_ is non-empty it sorts the rows
        /// in memory through a DataView, so the expression uses DataView.Sort syntax such as
        /// "excErrorDateTime DESC". Children are not loaded, and it returns null when no database
        /// is set.
        /// </summary>
        public IList<ExceptionLog> GetExceptionLogs(string orderexpression_)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT * FROM ExceptionLog");

            if( MyDb != null )
            {
                DataTable dt = MyDb.GetDataTable(sql.ToString());

                if ( !string.IsNullOrEmpty( orderexpression_ ) )
                {
                    DataView view = dt.DefaultView;
                    view.Sort = orderexpression_;
                    dt = view.ToTable();
                }

                return MakeExceptionLogs(dt);
            }

            return null;
        }

        /// <summary>
        /// Returns the log with the given id together with its stack traces and message
        /// placeholders. It returns null when no database is set or the connection cannot be
        /// opened, and also when GetDataRow yields no row.
        /// </summary>
        public ExceptionLog GetExceptionLogById(int id_)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT * FROM ExceptionLog");
            sql.Append(" WHERE excId = " + id_);

            if (MyDb != null)
            {
                ExceptionLog item = null;
                bool bConnectionIsOpen;

                if (MyDb.OpenConnection(out bConnectionIsOpen))
                {
                    DataRow row = MyDb.GetDataRow(sql.ToString());
                    item = MakeExceptionLog(row);

                    GetExceptionInfo(item);

                    if (!bConnectionIsOpen)
                    {
                        MyDb.CloseConnection();
                    }
                }

                return item;
            }

            return null;
        }

        /// <summary>
        /// Counts the ExceptionLog rows, returning -1 when no database is set or when the query or
        /// the conversion fails for any reason.
        /// </summary>
        public int GetMaxExceptionEntries
        {
            get
            {
                int number = -1;

                StringBuilder sql = new StringBuilder( );
                sql.Append( "SELECT count(excId) as Anzahl FROM ExceptionLog" );

                if (MyDb != null)
                {
                    try
                    {
                        DataRow row = MyDb.GetDataRow(sql.ToString());
                        // The count is read through the alias Anzahl set in the query, so the
                        // query and this lookup must change together.
                        number = Convert.ToInt32(row[@"Anzahl"].ToString());
                    }
                    catch
                    {
                        number = -1;
                    }
                }

                return number;
            }
        }

        /// <summary>
        /// Points the shared DatabaseInfoDao at this database and returns what it reads.
        /// </summary>
        public DatabaseInfo GetDatabaseInfo
        {
            get
            {
                var info = DataAccess.DatabaseInfoDao;
                info.SetDb(base.MyDb);

                return info.GetDatabaseInfo();
            }
        }

        /// <summary>
        /// Key selectors for ItemContainer.MapBuilder: each returns the owning exception id, or -1
        /// for a null item so grouping does not throw.
        /// </summary>
        private int GetSuggestionId(Suggestion item_)
        {
            #region exception validation

            if (item_ == null) { return -1; }

            #endregion exception validation

            return item_.ExceptionLogId;
        }

        /// <summary>
        /// Stack traces hold their parent's id in ExcId, while the other child types use
        /// ExceptionLogId.
        /// </summary>
        private int GetStacktraceId(StackTraceInfo item_)
        {
            #region exception validation

            if (item_ == null) { return -1; }

            #endregion exception validation

            return item_.ExcId;
        }

        private int GetMessagePlaceholderId(MessageTextPlaceholder item_)
        {
            #region exception validation

            if (item_ == null) { return -1; }

            #endregion exception validation

            return item_.ExceptionLogId;
        }

        private int GetEffectPlaceholderId(EffectTextPlaceholder item_)
        {
            #region exception validation

            if (item_ == null) { return -1; }

            #endregion exception validation

            return item_.ExceptionLogId;
        }

        #endregion methods

        #endregion public
    }
}
