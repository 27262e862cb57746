using System.ComponentModel;
using System.Threading;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;


namespace Taldetec.Plugins.Device.DeviceIdent
{
    /// <summary>
    /// Interaction to identify a MBus component (e.g. magnet key).
    /// </summary>
    public class DeviceInteractionDefaultMsg : DeviceInteractionBase
    {
        // const for exception message
        private const string EXC_TEXT = @"Function is not designated for UserData72-Readout!";

        // logger for this class
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceInteractionDefaultMsg));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="protocol_">Protocol instance for this interaction.</param>
        /// <param name="actionNotification_">ActionNotification instance for this interaction.</param>
        public DeviceInteractionDefaultMsg( ProtocolAsyncBase protocol_, IActionNotification actionNotification_ )
            : base(0, EAction.Idle, null, new MbusStateData(), protocol_, actionNotification_)
        {
            _log.Debug("Instance created");
        }

        /// <summary>
        /// Read default values of MBus component.
        /// </summary>
        /// <param name="answer_">answer from MBus component</param>
        /// <returns>true: operation succeeded, false: error occured</returns>
        public bool ReadUserData72(ref Condition answer_)
        {
            // check incoming param
            if (answer_ != MbusCondition.DefDataOk)
            {
                // The caller must pass in DefDataOk; any other starting value skips the whole
                // exchange and reports failure.
                return false;
            }

            // do interaction
            answer_ = SndNke(10);
            if (answer_ == MbusCondition.DefDataOk)
            {
                answer_ = SndAppResetPerm(10);
            }
            if (answer_ == MbusCondition.DefDataOk)
            {
                answer_ = SndAppResetTemp(10);
            }
            if (answer_ == MbusCondition.DefDataOk)
            {
                // Sleep(0) gives up the rest of the time slice before DoBreakCheck, which lets a
                // pending break be noticed between telegrams.
                Thread.Sleep(0);
                DoBreakCheck();
                answer_ = REQ_UD2_Main(10);
                if( answer_ == MbusCondition.DefDataOk)
                {
                    Thread.Sleep(0);
                    DoBreakCheck();
                }
            }

            if (answer_ == MbusCondition.DefDataOk)
            {
                return true;
            }

            // this method didn't work
            return false;
        }

        #region overrides
        // the following methods are not used here
        /// <exclude></exclude>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            // This interaction is only driven directly through ReadUserData72, so the background
            // worker entry points throw.
            throw new System.NotImplementedException(EXC_TEXT);
        }

        /// <exclude></exclude>
        protected override void InteractionReady()
        {
            throw new System.NotImplementedException(EXC_TEXT);
        }

        /// <exclude></exclude>
        protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
        {
            throw new System.NotImplementedException(EXC_TEXT);
        }
        #endregion
    }
}
