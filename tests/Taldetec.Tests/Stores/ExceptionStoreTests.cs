/*
 * Checks the exception log store, joined as store, data access and manager over a new fault
 * folder. The first test logs entries up to ExceptionDatabase.CMaxExceptionEntries, then one more.
 * That entry must move Exception.data aside under a timestamped name and start a new file holding
 * only itself. The second test puts a non-database file in place and expects it renamed
 * Exception_wrongFormat.data, with an empty new log.
 */
namespace Taldetec.Tests.Stores
{
    using System;
    using System.IO;
    using System.Linq;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Exception.BusinessObjects;
    using Taldetec.Api.Exception.Interfaces;
    using Taldetec.Exception;
    using Taldetec.Exception.Data.Access;
    using Taldetec.Exception.Data.Store;
    using Taldetec.Exception.Data.Store.ExceptionDb;
    using Xunit;

    /// <summary>
    /// Same collection as the communication store tests, since both redirect the shared
    /// StoreFolders.
    /// </summary>
    [Collection("Stores")]
    public class ExceptionStoreTests
    {
        /// <summary>
        /// The exception is thrown and caught so it carries a real stack trace before being
        /// wrapped; nr_ makes each message different.
        /// </summary>
        private static TaldetecBaseException MakeException(int nr_)
        {
            try
            {
                throw new InvalidOperationException("store test " + nr_);
            }
            catch (InvalidOperationException exc)
            {
                return new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, "Stores", "Test");
            }
        }

        /// <summary>
        /// Files the store moved aside: Exception&lt;date and time&gt;.data beside Exception.data.
        /// </summary>
        private string[] MovedAside()
        {
            // The pattern also matches Exception.data itself, so that name is filtered out.
            return Directory.GetFiles(StoreFolders.FaultPath, "Exception*.data")
                .Where(path_ => Path.GetFileName(path_) != "Exception.data")
                .ToArray();
        }

        [Fact]
        public void LogsExceptionsAndMovesTheFileAsideAtItsLimit()
        {
            StoreFolders.RedirectToNewDir();

            // Joined as FrameworkArchitect.ConnectComponents does: store -> data access -> manager.
            var store = StoreFolders.Build<ExceptionDataStoreManager>();
            var access = StoreFolders.Build<ExceptionDataAccessManager>();
            var manager = StoreFolders.Build<ExceptionManager>();
            access.ConnectInterface(store as IExceptionData);
            manager.ConnectInterface(access as IExceptionData);

            Assert.True(store.SelfTest());
            Assert.True(access.SelfTest());
            Assert.True(manager.SelfTest());

            string dbPath = Path.Combine(StoreFolders.FaultPath, "Exception.data");
            Assert.True(File.Exists(dbPath));

            // SetData returns the stored log entry, which must match what the data access reads
            // back.
            ExceptionLog log = manager.SetData(MakeException(1));
            Assert.NotNull(log);
            var stored = access.GetAllExceptionLogInfos();
            Assert.Single(stored);
            Assert.Equal(log.NetExceptionType, stored[0].NetExceptionType);
            Assert.Equal(log.MessageRessourceId, stored[0].MessageRessourceId);
            // The id read back must find the entry again through GetById.
            Assert.NotNull(access.GetById(stored[0].ExceptionLogId));

            // Starts at 2 because one entry is already stored, so after the loop the count equals
            // the limit and nothing has been moved aside yet.
            for (int i = 2; i <= ExceptionDatabase.CMaxExceptionEntries; i++)
            {
                Assert.NotNull(manager.SetData(MakeException(i)));
            }
            Assert.Equal(ExceptionDatabase.CMaxExceptionEntries, access.GetAllExceptionLogInfos().Count);
            Assert.Empty(MovedAside());

            // The entry past the limit moves the full file aside and starts a new one.
            Assert.NotNull(manager.SetData(MakeException(ExceptionDatabase.CMaxExceptionEntries + 1)));
            string[] movedAside = MovedAside();
            Assert.Single(movedAside);
            Assert.True(File.Exists(dbPath));
            // The new file holds only the entry past the limit.
            Assert.Single(access.GetAllExceptionLogInfos());
        }

        [Fact]
        public void AFileOfAnotherFormatIsMovedAsideAndANewOneIsUsed()
        {
            StoreFolders.RedirectToNewDir();
            // The fault folder is created so the non-database file can be written before the store
            // opens it.
            Directory.CreateDirectory(StoreFolders.FaultPath);
            string dbPath = Path.Combine(StoreFolders.FaultPath, "Exception.data");
            File.WriteAllText(dbPath, "not a database");

            var store = StoreFolders.Build<ExceptionDataStoreManager>();
            var access = StoreFolders.Build<ExceptionDataAccessManager>();
            access.ConnectInterface(store as IExceptionData);

            Assert.True(store.SelfTest());
            // SelfTest moves the unreadable file aside as Exception_wrongFormat.data and starts an
            // empty log.
            Assert.True(File.Exists(Path.Combine(StoreFolders.FaultPath, "Exception_wrongFormat.data")));
            Assert.Empty(access.GetAllExceptionLogInfos());
        }
    }
}
