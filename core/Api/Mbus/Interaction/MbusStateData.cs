namespace Taldetec.Api.Mbus.Interaction
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Link state shared by the states of an M-Bus session: the slave address, the frame count
    /// bit (FCB) to send next, the ACD/DFC bits, user data and command of the last answer, the
    /// states entered so far and a counter of re-initialisations.
    /// </summary>
    public class MbusStateData
    {
        #region fields

        /// <summary>
        /// Test address: every slave on the line answers (IrDA head at one meter).
        /// </summary>
        public const byte AddressBroadcast = 0xFE;

        /// <summary>
        /// Address of the slave selected by its secondary address.
        /// </summary>
        public const byte AddressSecondarySelect = 0xFD;

        /// <summary>
        /// Re-initialisations allowed before a session gives up.
        /// </summary>
        public const int MaxReInit = 3;

        private readonly List<Enum> _stateIds = new List<Enum>();

        #endregion

        #region properties

        public byte Address { get; set; }

        public bool FCB { get; private set; }

        public bool Acd { get; set; }

        public bool Dfc { get; set; }

        public MbusTelegramUserData UserData { get; set; }

        public MbusItemBase.EMbusCommand LastSlaveCommand { get; set; }

        public MbusRWItemBase LastSlaveResponse { get; set; }

        public int ReInitCounter { get; private set; }

        public bool IsReInitAllowed
        {
            get { return ReInitCounter <= MaxReInit; }
        }

        /// <summary>
        /// Ids of the states entered, in order.
        /// </summary>
        public IEnumerable<Enum> StateIds
        {
            get { return _stateIds; }
        }

        #endregion

        #region methods

        public MbusStateData()
        {
            Address = AddressBroadcast;
            LastSlaveCommand = (MbusItemBase.EMbusCommand)(-1);
        }

        public void SetAddrBroadcast()
        {
            Address = AddressBroadcast;
        }

        public void SetAddrSecondarySelect()
        {
            Address = AddressSecondarySelect;
        }

        /// <summary>
        /// After SND_NKE the FCB starts again; the first request after it is sent with the bit
        /// inverted (set).
        /// </summary>
        public void ResetFcb()
        {
            FCB = false;
        }

        public void InverseFcb()
        {
            FCB = !FCB;
        }

        public void IncReInitCounter()
        {
            ReInitCounter++;
        }

        public void ResetReInitCounter()
        {
            ReInitCounter = 0;
        }

        public void AddStateId(Enum stateId_)
        {
            _stateIds.Add(stateId_);
        }

        #endregion
    }
}
