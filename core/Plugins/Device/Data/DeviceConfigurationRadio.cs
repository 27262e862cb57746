using Taldetec.Api.Common;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.Memory;
using System;
using System.Linq;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Adds radio configuration on top of the base: RF config bits are taken from device memory,
    /// with the monthly walk-by bit optionally overridden by an unsaved edit in the input form.
    /// </summary>
    public abstract class DeviceConfigurationRadio : DeviceConfigurationBase
    {
        #region Properties
        /// <summary>
        /// DataItemsSet with DataItems from the input form
        /// </summary>
        public DataItemsSet InputConfigSet { get; protected set; }

        protected readonly ValidValue<int> _rfCfgVal = new ValidValue<int>();

        #region WalkByConfiguration

        /// <summary>
        /// Gets a value indicating the DataItemRFConfiguration
        /// is valid or not.
        /// </summary>
        public bool IsRFConfigValid
        {
            // Re-reads on every access so a change in the input form is reflected immediately.
            get
            {
                ReadRFConfiguration();
                return this._rfCfgVal.Valid;
            }
        }

        /// <summary>
        /// Gets the value of the RFConfiguration
        /// (from the device or from the input form).
        /// </summary>
        public int RFConfigBits
        {
            // Each access re-reads from device memory and the input form, so cache the result when
            // reading it in a loop.
            get
            {
                this.ReadRFConfiguration();
                return this._rfCfgVal.Value;
            }
        }

        /// <summary>
        /// Return a value indicating if monthly walk-by is 
        /// already set in device memory or via the input form.
        /// </summary>
        public bool IsMonthlyWalkBy
        {
            get
            {
                // The bit alone is not enough: monthly walk-by also needs radio and at least one
                // walk-by day set.
                bool monthlyWalkByIsActive = this.IsMonthlyWalkByBitSet
                                             && this.IsWalkByActive;
                return monthlyWalkByIsActive;
            }
        }
        /// <summary>
        /// Returns true or false depending on whether bit 15 
        /// of the RFConfiguration bits is activated or not.
        /// </summary>
        public bool IsMonthlyWalkByBitSet
        {
            get
            {
                bool isMonthlyWalkBy = (RFConfigBits & DataItemRFConfigurationBase.MonthlyWalkByBitMask)
                                       == DataItemRFConfigurationBase.MonthlyWalkByBitMask;
                return isMonthlyWalkBy;
            }
        }

        /// <summary>
        /// Returns true if at least one day of a saison is activated 
        /// for walk by, false otherwise.
        /// </summary>
        public bool IsWalkByActive
        {
            get
            {
                // Without radio no walk-by days are consulted, so the result is false regardless
                // of stored day bits.
                if (!HasRadio)
                {
                    return false;
                }

                bool walkByActive = false;
                MbusValue walkByDays = this.GetWalkbyDaysPerSaison();
                if (walkByDays != null)
                {
                    // Any nonzero day mask counts as active; a missing value counts as inactive.
                    int walkByBits = (Int32)walkByDays.DataValue;
                    walkByActive = walkByBits != 0;
                }
                return walkByActive;
            }
        }
        #endregion WalkByConfiguration

        #region AmrOmsConfiguration

        /// <summary>
        /// Returns true if a device has integrated or accessory radio
        /// </summary>
        public bool HasRadio
        {
            get { return DataItemRFConfigurationBase.HasRadio(this.RFConfigBits); }
        }

        /// <summary>
        /// Returns true if a device is configured to use
        /// radio system WalkBy only
        /// </summary>
        public bool IsRadioSystemWalkByOnly
        {
            get { return DataItemRFConfigurationBase.IsRadioSystemWalkByOnly(this.RFConfigBits); }
        }

        /// <summary>
        /// Returns true if a device is configured to use
        /// radio system AMR or OMS
        /// </summary>
        public bool IsRadioSystemAmrOms
        {
            get { return DataItemRFConfigurationBase.IsRadioSystemAmrOms(this.RFConfigBits); }
        }
        #endregion AmrOmsConfiguration

        #endregion Properties

        #region Construction
        protected DeviceConfigurationRadio(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_,
            DataItemsSet inputCfgSet_ = null)
            : base(deviceMemory_, valuesMap_)
        {
            this.InputConfigSet = inputCfgSet_;
        }
        #endregion Construction

        #region Access

        /// <summary>
        /// Read all parameters from the device memory, necessary to evaluate the configuration
        /// </summary>
        protected override void ReadAll()
        {
            // Skips reading when no memory blocks are loaded yet, leaving the RF config invalid.
            if (this.DevMemory.BlockMap.Count > 0)
            {
                this.ReadRFConfiguration();
            }
        }

        #region RF_Config

        /// <summary>
        /// Read the related RFConfig bits.
        /// </summary>
        protected void ReadRFConfiguration()
        {
            ValidValue<int> newRfConfigBits = new ValidValue<int>();
            if (this.InputConfigSet != null && this.InputConfigSet.Count > 0)
            {
                // Only an edited and valid form value overrides the device; an untouched form item
                // leaves the device bit as read.
                DataItemBitEnum inputRfcWalkby = this.InputConfigSet.GetMonthlyWalkBy() as DataItemBitEnum;
                if (inputRfcWalkby != null && inputRfcWalkby.Modified && inputRfcWalkby.Valid)
                {
                    newRfConfigBits.Value = inputRfcWalkby.IsSet ? 1 : 0;
                    newRfConfigBits.Valid = true;
                }
            }

            // Cleared before reading so a missing RF config value leaves it invalid rather than
            // keeping old bits.
            this._rfCfgVal.Clear();
            // Read db configbits
            MbusValue mbusValue = this.GetRfConfig();
            if (mbusValue != null)
            {
                this._rfCfgVal.Value = (int)mbusValue.DataValue;
                this._rfCfgVal.Valid = mbusValue.Valid;
                // The form override changes only the monthly walk-by bit; all other bits keep the
                // device value, e.g. device 0x0001 with walk-by checked gives 0x0001 |
                // MonthlyWalkByBitMask.
                if (newRfConfigBits.Valid)
                {
                    this._rfCfgVal.Value = Utils.SetBit(this._rfCfgVal.Value,
                        DataItemRFConfigurationBase.MonthlyWalkByBitMask, newRfConfigBits.Value > 0);
                }
            }
        }
        #endregion RF_Config

        #region Static
        /// <summary>
        /// Set the bits of the local value
        /// </summary>
        /// <param name="value_"></param>
        /// <param name="bits_"></param>
        public static void SetBits(ref int value_, int bits_)
        {
            // Sets every bit of bits_ in value_, e.g. 0x01 with 0x04 gives 0x05.
            value_ = value_ | bits_;
        }

        /// <summary>
        /// Clear the bits of the local value
        /// </summary>
        /// <param name="value_"></param>
        /// <param name="bits_"></param>
        public static void ClearBits(ref int value_, int bits_)
        {
            // Clears every bit of bits_ in value_, e.g. 0x05 with 0x04 gives 0x01.
            value_ = value_ & ~bits_;
        }
        #endregion Static
        #endregion Access
    }
}
