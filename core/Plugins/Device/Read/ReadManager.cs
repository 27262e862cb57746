/*
 * Base for reading an Albatros device: identify the device from its UserData 72, then initialise
 * and run the full RAM read. Identification is skipped when the caller passes a non-empty UserData
 * 72 map whose id is supported. Otherwise IReadInit prepares the UserData 72 read and
 * DeviceDetector performs it. Each stage reports a Condition that starts at DefDataNotOk, and the
 * first stage that fails leaves its Condition as the result. Subclasses supply the IReadInit.
 * RamReader may be set, and without it the final read yields DefDataNotOk.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.DeviceIdent;
using Taldetec.Protocol.Mbus;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Read
// ReSharper restore CheckNamespace
{
    public abstract class ReadManager
    {
        /// <summary>
        /// Set to true in the constructor and used by the public Read overload.
        /// </summary>
        public bool                 UseAuthorization        { get; set; }
        public AlbatrosId SpecializedAlbatrosId   { get; protected set; }
        public RamReader            RamReader               { get; set; }
        public MbusProtocolAsync    Protocol                { get; set; }

        readonly IReadInit          _readInit;
        /// <summary>
        /// Null when no IReadInit was given; DeviceDetector then receives null.
        /// </summary>
        IActionNotification ActionNotification
        {
            get
            {
                if (_readInit != null)
                    return _readInit.ActionNotification;
                return null;
            }
        }
        /// <summary>
        /// A null specialized id is replaced by a new AlbatrosId, so SpecializedAlbatrosId is not
        /// null after construction.
        /// </summary>
        protected ReadManager(IReadInit readInit_, MbusProtocolAsync protocol_, AlbatrosId specializedAlbatrosId_)
        {
            UseAuthorization = true;
            _readInit = readInit_;
            Protocol  = protocol_;
            SpecializedAlbatrosId = specializedAlbatrosId_ ?? new AlbatrosId();
        } // c'tor

        public virtual Condition Read(bool forwardOnIncompatible_, MbusValuesMap mbusValuesUserData72_ = null)
        {
            return Read(UseAuthorization, forwardOnIncompatible_, mbusValuesUserData72_);
        } // method

        /// <summary>
        /// Read the data of an Albatros device
        /// </summary>
        /// <param name="useAuthorization_">true if the read uses authorization</param>
        /// <param name="forwardOnIncompatible_">True if return to MainView when the detected device does not match the expected one</param>
        /// <param name="mbusValuesUserData72_">the UserData72 data when already read</param>
        /// <returns>if the read was successful</returns>
        Condition Read(bool useAuthorization_, bool forwardOnIncompatible_, MbusValuesMap mbusValuesUserData72_)
        {
            Condition           cancelled           = MbusCondition.DefDataNotOk;
            MbusValuesMap userData72            = null;
            // Detection and the supplied map both work on the clone returned here, and the
            // IsSupported check before the RAM read uses that same object.
            var        deviceAlbatrosId    = SpecializedAlbatrosId.Clone();
            var        doRead              = false;

            // Read the UserData 72
            if (mbusValuesUserData72_ != null && mbusValuesUserData72_.Count > 0)
            {
                // A supplied map is used only when its Albatros id number makes the id supported.
                // Otherwise the map is ignored and UserData 72 is read from the device.
                var id = mbusValuesUserData72_.GetAlbatrosIdNum();
                deviceAlbatrosId.Value = id;
                if (deviceAlbatrosId.IsSupported)
                {
                    userData72          = mbusValuesUserData72_;
                    cancelled           = MbusCondition.DefDataOk;
                    doRead              = true;
                }
            }

            if (!doRead)
            {
                // Read the UserData 72
                doRead = InitializeReadUserData72(useAuthorization_, out cancelled);
                if (doRead)
                    doRead = DoReadUserData72(forwardOnIncompatible_, out cancelled, ref deviceAlbatrosId, out userData72);
            }

            // Trace: for an unsupported device with forwardOnIncompatible_ true, detection gives
            // DefNoData and doRead true. This check then fails, so Read returns DefNoData without
            // a RAM read.
            if (doRead && deviceAlbatrosId.IsSupported)
            {
                // Read
                doRead = InitializeRead(useAuthorization_, deviceAlbatrosId, userData72, out cancelled);
                if (doRead)
                    cancelled = DoRead(useAuthorization_);
            }
            return cancelled;
        } // method

        #region private helper method Read
        /// <summary>
        /// Without an IReadInit the read stops here with DefDataNotOk.
        /// </summary>
        bool InitializeReadUserData72(bool useAuthorization_, out Condition answer_)
        {
            var doRead = false;
            answer_ = MbusCondition.DefDataNotOk;
            if (_readInit != null)
            {
                doRead = _readInit.InitializeReadUserData72(useAuthorization_, out answer_);
            }
            return doRead;
        } // method

        /// <summary>
        /// Outcomes: no data gives false with DefDataNotOk. A supported id gives true, DefDataOk
        /// and the map. An unsupported id gives true with DefNoData when forwarding; otherwise it
        /// gives false with DefDataNotOk, and the map is still returned.
        /// </summary>
        bool DoReadUserData72(bool forwardOnIncompatible_, out Condition answer_, ref AlbatrosId deviceAlbatrosId_, out MbusValuesMap mbusValuesUserData72_)
        {
            var doRead = false;
            mbusValuesUserData72_ = null;

            answer_ = MbusCondition.DefDataNotOk;
            var mbusValuesUserData = DeviceDetector.Inst.DetectDevice(Protocol, ActionNotification, deviceAlbatrosId_, forwardOnIncompatible_);
            if (mbusValuesUserData != null && mbusValuesUserData.Count > 0)
            {
                if (deviceAlbatrosId_.IsSupported)
                {
                    mbusValuesUserData72_ = mbusValuesUserData;
                    answer_         = MbusCondition.DefDataOk;
                    doRead          = true;
                }
                else
                {
                    if (forwardOnIncompatible_)
                    {
                        answer_ = MbusCondition.DefNoData;
                        doRead  = true;
                    }
                    else
                    {
                        mbusValuesUserData72_ = mbusValuesUserData;
                        doRead  = false;
                    }
                }
            }
            return doRead;
        } // method

        /// <summary>
        /// Receives the detected id and the UserData 72 map. Without an IReadInit it returns false
        /// with DefDataNotOk.
        /// </summary>
        bool InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_, MbusValuesMap mbusValuesUserData72_, out Condition answer_)
        {
            var doRead = false;
            answer_ = MbusCondition.DefDataNotOk;
            if (_readInit != null)
                doRead = _readInit.InitializeRead(useAuthorization_, deviceAlbatrosId_, mbusValuesUserData72_, out answer_);
            return doRead;
        } // method

        /// <summary>
        /// Its Condition becomes the result of Read; with no RamReader that result is DefDataNotOk.
        /// </summary>
        Condition DoRead(bool useAuthorization_)
        {
            var cancelled = MbusCondition.DefDataNotOk;

            if (RamReader != null)
                cancelled = RamReader.Read(useAuthorization_);

            return cancelled;
        } // method
        #endregion
    } // class
} // namespace
