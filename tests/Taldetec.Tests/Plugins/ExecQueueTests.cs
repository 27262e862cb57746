/*
 * Checks that an ExecAsyncQueue stops after a failed connection step. The queue gets an
 * ExecCreateConnection over a connection whose RegisterConnection throws, then a read step that
 * only records whether it ran. The test waits for OnActionQueueFinished and expects the connection
 * attempt but no read.
 */
namespace Taldetec.Tests.Plugins
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Threading;
    using Taldetec.Plugins.Device.Threading;
    using Xunit;

    /// <summary>
    /// A device queue starts with the connection step; the steps after it run only when the
    /// connection could be made.
    /// </summary>
    public class ExecQueueTests
    {
        /// <summary>
        /// Exposes the protected AddExecStep so the test can fill the queue.
        /// </summary>
        private sealed class DeviceQueue : ExecAsyncQueue
        {
            public void Add(ExecAsync step_)
            {
                AddExecStep(step_);
            }
        }

        /// <summary>
        /// RegisterConnection sets Asked and then throws, so the test can see that the attempt was
        /// made and failed.
        /// </summary>
        private sealed class RefusedConnection : IConnection
        {
            public bool Asked;

            public ICommunicationAsync Communication
            {
                get { return null; }
            }

            public void CloseConnection()
            {
            }

            public void RegisterConnection()
            {
                Asked = true;
                throw new InvalidOperationException("port in use");
            }

            public void UnregisterConnection()
            {
            }
        }

        /// <summary>
        /// Its DoWork only sets Ran, so a false Ran shows the step never ran.
        /// </summary>
        private sealed class ReadStep : ExecAsync
        {
            public bool Ran;

            public ReadStep()
                : base(EAction.Read, null)
            {
            }

            public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
            {
                Ran = true;
            }
        }

        [Fact]
        public void The_steps_after_a_refused_connection_do_not_run()
        {
            var connection = new RefusedConnection();
            var read = new ReadStep();
            var queue = new DeviceQueue();
            // The connection step goes first; the read step behind it is the one that must be
            // skipped.
            queue.Add(new ExecCreateConnection(null, connection));
            queue.Add(read);

            // WaitFinishing polls until the queue is empty, which a stopped queue never is
            var finished = new ManualResetEvent(false);
            queue.OnActionQueueFinished += (sender_, args_) => finished.Set();
            queue.Start();

            // Waits at most ten seconds, so a queue that never finishes fails the test instead of
            // hanging it.
            Assert.True(finished.WaitOne(10000));

            Assert.True(connection.Asked);
            Assert.False(read.Ran);
        }
    }
}
