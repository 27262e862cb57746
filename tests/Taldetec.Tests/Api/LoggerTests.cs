namespace Taldetec.Tests.Api
{
    using log4net;
    using log4net.Appender;
    using log4net.Config;
    using Taldetec.Api.Logging;
    using Xunit;

    /// <summary>
    /// The root logger writes its entries on a thread of its own; flushing the log or disposing
    /// the logger writes all that was logged before.
    /// </summary>
    public class LoggerTests
    {
        [Fact]
        public void Entries_logged_before_a_flush_or_the_dispose_are_all_written()
        {
            var written = new MemoryAppender();
            BasicConfigurator.Configure(LogManager.CreateRepository("LoggerTests"), written);
            for (int round = 0; round < 3; round++)
            {
                written.Clear();
                var logger = new Logger(LogManager.GetLogger("LoggerTests", "root"), true);

                for (int i = 0; i < 1000; i++)
                {
                    logger.Info(i);
                }
                logger.FlushLog();
                Assert.Equal(1000, written.GetEvents().Length);

                for (int i = 0; i < 1000; i++)
                {
                    logger.Info(i);
                }
                logger.Dispose();
                Assert.Equal(2000, written.GetEvents().Length);
            }
        }
    }
}
