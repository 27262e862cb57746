/*
 * Background action that registers a connection and checks that its communication channel can be
 * opened, leaving the result in ExitCode. A failed registration ends the work with
 * Error_Exception. A failed open also closes the connection again. On success the channel is
 * closed again after the test open, while the connection stays registered.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Threading
// ReSharper restore CheckNamespace
{
    using Exception = System.Exception;
    public class ExecCreateConnection : ExecAsync
    {
        readonly IConnection            _connection;
        private readonly ILogger        _log = LoggerFactory.Inst.GetLogger(typeof(ExecCreateConnection));

        public ExecCreateConnection(IActionNotification actionNotification_, IConnection connection_)
        : base(EAction.InitializeBlock, actionNotification_)
        {
            _connection = connection_;
        } // c'tor

        /// <summary>
        /// A null connection leaves ExitCode at unknown and does nothing. A connection with no
        /// Communication counts as Ok without any open.
        /// </summary>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            ExitCode = DefaultExitCondition.EExitCode.unknown;
            if (_connection == null)
                return;

            try
            {
                _connection.RegisterConnection();
            }
            catch (Exception exRegConn)
            {
                ExitCode = DefaultExitCondition.EExitCode.Error_Exception;
                _log.Error("Connection registration failed", exRegConn);
            }

            // A registration failure skips both the open test and the CloseConnection below.
            if (ExitCode != DefaultExitCondition.EExitCode.Error_Exception)
            {
                var     bCommunicationWasOpen = false;
                try
                {
                    if (_connection.Communication != null)
                    {
                        _connection.Communication.Open();
                        bCommunicationWasOpen = true;
                    }
                    ExitCode = DefaultExitCondition.EExitCode.Ok;
                }
                catch (Exception exOpen)
                {
                    ExitCode = DefaultExitCondition.EExitCode.Error_Exception;
                    _log.Info("Opening the communication channel failed", exOpen);
                }
                finally
                {
                    if (bCommunicationWasOpen && _connection.Communication != null)
                        _connection.Communication.Close();// needed to be able to close app safely
                    // A result other than Ok at this point means the open threw, so the registered
                    // connection is closed.
                    if (ExitCode != DefaultExitCondition.EExitCode.Ok)
                        _connection.CloseConnection();
                }
            }
        } // method
    } // class
} // namespace
