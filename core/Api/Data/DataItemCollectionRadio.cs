using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data
{
    /// <summary>
    /// The radio part of an item collection as the device plugin base (029) asks for it: the RF
    /// configuration container (this collection when it is one, else the one held here) with its
    /// radio system and monthly walk-by bits, and the radio mode as read (initial value) against
    /// the one to write (current value).
    /// </summary>
    public abstract partial class DataItemCollection
    {
        #region methods

        /// <summary>
        /// The RF configuration container, the write container first; null if there is none.
        /// </summary>
        public DataItemContainerInteger GetRFConfiguration()
        {
            if (Id == EDataItem.RFConfigurationBitsContainerIW || Id == EDataItem.RFConfigurationBitsContainerR)
            {
                return this as DataItemContainerInteger;
            }

            return FindAnyOf<DataItemContainerInteger>(EDataItem.RFConfigurationBitsContainerIW, EDataItem.RFConfigurationBitsContainerR);
        }

        /// <summary>
        /// The radio system bits of the RF configuration (or held here directly).
        /// </summary>
        public DataItem GetRFRadioSystemBitsValue()
        {
            return FindRadioItem(EDataItem.RF_RadioSystemBits);
        }

        /// <summary>
        /// The monthly walk-by bit of the RF configuration (or held here directly).
        /// </summary>
        public DataItem GetMonthlyWalkBy()
        {
            return FindRadioItem(EDataItem.RF_MonthlyWalkByModeBit);
        }

        /// <summary>
        /// A device that can send in C-mode holds a second RF configuration value (Value2).
        /// </summary>
        public bool IsRadioModeCDevice()
        {
            DataItemContainerInteger rf = GetRFConfiguration();
            return rf != null && rf.IsValue2Set;
        }

        /// <summary>
        /// Walk-by is active when the radio system sends walk-by only.
        /// </summary>
        public bool IsWalkByActive()
        {
            return IsRadioSystemWalkByOnly();
        }

        public bool IsWalkByOnlyActive()
        {
            return IsRadioSystemWalkByOnly() && !IsRadioSystemAmrOms();
        }

        /// <summary>
        /// True when the radio mode as read from the device is S-mode.
        /// </summary>
        public bool IsInitModeS()
        {
            int initValue;
            int value;
            return GetRfValues(out initValue, out value) && IsRfModeS(initValue);
        }

        public bool HasRadioModeChangedFromCtoSMode()
        {
            int initValue;
            int value;
            return GetRfValues(out initValue, out value) && IsRfModeC(initValue) && IsRfModeS(value);
        }

        public bool HasRadioModeChangedFromStoCMode()
        {
            int initValue;
            int value;
            return GetRfValues(out initValue, out value) && IsRfModeS(initValue) && IsRfModeC(value);
        }

        /// <summary>
        /// True when the S-mode of the radio differs between read and written value; an RF
        /// configuration without radio system bits counts as changed.
        /// </summary>
        public bool HasRadioModeChanged()
        {
            int initValue;
            int value;
            if (!GetRfValues(out initValue, out value))
            {
                return false;
            }

            if (!IsRfRadio(value))
            {
                return true;
            }

            return IsRfModeS(initValue) != IsRfModeS(value);
        }

        /// <summary>
        /// The item with the id held directly here, not one of a channel collection.
        /// </summary>
        public DataItem FindNonChannelItem(EDataItem eId_)
        {
            return Find(eId_);
        }

        private DataItem FindRadioItem(EDataItem eId_)
        {
            DataItem item = null;
            DataItemContainerInteger rf = GetRFConfiguration();
            if (rf != null && !ReferenceEquals(rf, this))
            {
                item = rf.Find(eId_);
            }

            return item ?? Find(eId_);
        }

        private bool GetRfValues(out int initValue_, out int value_)
        {
            initValue_ = 0;
            value_ = 0;
            DataItemContainerInteger rf = GetRFConfiguration();
            if (rf == null)
            {
                return false;
            }

            initValue_ = rf.InitItemValue;
            value_ = rf.ItemValue;
            return true;
        }

        private static bool IsRfRadio(int rfValue_)
        {
            return (rfValue_ & (int)(ERfCfgBits.Bit0 | ERfCfgBits.Bit1)) != 0;
        }

        private static bool IsRfModeS(int rfValue_)
        {
            return IsRfRadio(rfValue_) && (rfValue_ & (int)ERfCfgBits.LongHeader) != 0;
        }

        private static bool IsRfModeC(int rfValue_)
        {
            return IsRfRadio(rfValue_) && (rfValue_ & (int)ERfCfgBits.LongHeader) == 0;
        }

        #endregion
    }
}
