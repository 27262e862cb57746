using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Device.Memory;
using System;
using System.Linq;

namespace Taldetec.Plugins.Device.Data
{
    public abstract class DeviceConfigurationBase : DataStorage
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceConfigurationBase));

        #region Members

        /// <summary>
        /// The valid value for the DevConfig (a complex information) that must be read from the device
        /// </summary>
        private readonly ValidValue<int> _devConfig = new ValidValue<int>();
        /// <summary>
        /// The valid value of the last successfully read Asn1 byte buffer (storing the customer data block)
        /// </summary>
        private readonly ValidValue<byte[]> _dataItemAsn = new ValidValue<byte[]>();
        #endregion Members

        #region Properties

        public virtual int DevConfigBits
        {
            get { return _devConfig.Value; }
            protected set
            {
                _devConfig.Value = value;
            }
        }

        public virtual bool IsDevConfigValid
        {
            get { return _devConfig.Valid; }
            protected set
            {
                _devConfig.Valid = value;
            }
        }

        /// <summary>
        /// client data asn1 buffer
        /// </summary>
        public virtual byte[] DataItemAsn
        {
            get
            {
                // Callers get null rather than a stale or too short buffer whenever the block is
                // not valid.
                if (!this.IsDataItemAsnValid)
                {
                    return null;
                }
                return this._dataItemAsn.Value;
            }
            protected set
            {
                // Storing a buffer of 10 bytes or fewer, or null, always clears the valid flag;
                // storing a longer one leaves the flag as it was, so a caller must set
                // IsDataItemAsnValid separately.
                this._dataItemAsn.Value = value;
                if ((this._dataItemAsn.Value == null) || (this._dataItemAsn.Value.Length <= 10))
                {
                    this._dataItemAsn.Valid = false;
                }
            }
        }

        public virtual bool IsDataItemAsnValid
        {
            // Validity needs both the flag and a buffer longer than 10 bytes, so setting the flag
            // true over a short buffer still reads as invalid.
            get { return this._dataItemAsn.Valid && this._dataItemAsn.Value != null && this._dataItemAsn.Value.Length > 10; }
            protected set
            {
                this._dataItemAsn.Valid = value;
            }
        }

        public virtual AlbatrosId AlbatrosId { get; protected set; }

        public uint[] AlbatrosIdParts
        {
            get
            {
                // Stays null when the model version is invalid, so callers must check for null
                // before indexing the parts.
                uint[] values = null;
                if (this.AlbatrosId.IsValid)
                {
                    values = ModelVersionHelper.ToModelVersionParts(AlbatrosId.Value);
                }
                return values;
            }
        }

        public bool IsAlbatrosIdValid
        {
            get { return this.AlbatrosId.IsValid; }
        }
        #endregion Properties

        #region Construction
        /// <param name="deviceMemory_">reference to the device memory</param>
        /// <param name="valuesMap_">reference to the values map helper class</param>
        protected DeviceConfigurationBase(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_)
            : base(deviceMemory_, valuesMap_)
        {
            // The buffer starts empty and invalid, so DataItemAsn returns null and both validity
            // flags read false until a subclass stores a read result.
            this._devConfig.Value = 0;
            this._devConfig.Valid = false;
            this._dataItemAsn.Value = null;
            this._dataItemAsn.Valid = false;
        }
        #endregion Construction

        #region Access

        /// <summary>
        /// Set the memory allocation instance that has to be used on reading the values.
        /// </summary>
        /// <param name="memoryAllocation_"></param>
        public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
        {
            // The base must receive the new allocation first, because ReadAll reads its values
            // through it.
            base.SetMemoryAllocation(memoryAllocation_);
            this.ReadAll();
        }

        /// <summary>
        /// Reads from the device only when the cached id is not already valid, so repeated calls
        /// cost one read at most.
        /// </summary>
        public void PrepareAlbatrosId()
        {
            if (!this.IsAlbatrosIdValid)
            {
                this.ReadAlbatrosId();
            }
        }

        /// <summary>
        /// Reads the AlbatrosId from the device and updates the AlbatrosId property.
        /// </summary>
        protected bool ReadAlbatrosId()
        {
            // Reset first so a failed read leaves the id at 0 instead of a previous device's
            // value.
            AlbatrosId.Value = 0;
            MbusConst.EOBJECT_ID id = MbusConst.EOBJECT_ID.CF_MODEL_VERSION;
            MbusValueModelVersion mbusValueVersion = this.GetValue(id, true) as MbusValueModelVersion;
            if (mbusValueVersion != null && mbusValueVersion.Valid)
            {
                // The value is accepted even if its format is invalid; that case is only logged,
                // and the method still returns true.
                AlbatrosId.Value = (ulong)(long)mbusValueVersion.DataValue;
                if (_log.IsInfoEnabled && !this.IsAlbatrosIdValid)
                {
                    string parts = AlbatrosId.ToString();
                    _log.InfoFormat("Value with Id=0x{0:X}={1} has invalid format in MemoryAllocation; parts={2}",
                        id, Enum.GetName(typeof(MbusConst.EOBJECT_ID), id), parts);
                }
                return true;
            }
            // False means no model version value was found or it was not valid; the id then stays
            // 0.
            return false;
        }

        /// <summary>
        /// Read all parameters from the device memory, necessary to evaluate the configuration
        /// </summary>
        protected abstract void ReadAll();
        #endregion Access
    }
}
