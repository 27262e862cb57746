/*
 * Decodes the heat device's configuration from M-Bus values held in device memory. ReadAll fills
 * three things: the configuration bits, the device setup word and the article number byte array.
 * The properties then derive the display unit, scaling, solar flag and heat transfer medium from
 * them. Each read resets its target to an empty or invalid state before looking up the value, so a
 * value missing from the map leaves the property invalid instead of stale. The derived properties
 * are meaningful only after ReadAll has run on a memory with at least one block.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.heat
{
    public class DeviceConfigurationHeat : DeviceConfigurationBase
    {
        /// <summary>
        /// Marks a medium that could not be determined; the heat interaction accepts this value
        /// during secondary selection.
        /// </summary>
        public const int HeatTransferMediumInvalid = 255;
        /// <summary>
        /// Returned for every non-solar device.
        /// </summary>
        public const int HeatTransferMediumDefault = 48;    // 0x30

        /// <summary>
        /// One instance is kept for the object's lifetime; the setter overwrites its Value instead
        /// of replacing it.
        /// </summary>
        private readonly AlbatrosIdHeat _albatrosId = new AlbatrosIdHeat();
        private readonly ValidValue<int> _deviceSetup = new ValidValue<int>();

        /// <summary>
        /// DS_Scaling is tested against the device setup word; DC_SolarDevice and DC_DisplayUnit
        /// are tested against DevConfigBits.
        /// </summary>
        const int DS_Scaling = 0x0004;
        const int DC_SolarDevice = 0x0020;
        const int DC_DisplayUnit = 0x0040;

        #region Construction / destruction

        public DeviceConfigurationHeat(Device.Memory.DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_, valuesMap_)
        {
        }
        #endregion

        #region DeviceConfig-Properties (from DeviceConfigBase -> DeviceMemory)

        public override AlbatrosId AlbatrosId
        {
            get
            {
                return _albatrosId;
            }
            protected set
            {
                // A null assignment resets the value to 0, so the getter never returns null.
                if (value == null)
                {
                    _albatrosId.Value = 0;
                    return;
                }

                _albatrosId.Value = value.Value;
            }
        }

        public string MeasureUnit
        {
            get
            {
                // Both the configuration and the setup word must be valid; otherwise a placeholder
                // unit string is returned.
                if (!IsDevConfigValid || !IsDevSetupValid)
                {
                    return "*kW*";
                }

                // The joule bit chooses between joules and watt-hours, and the scaling bit chooses
                // the unit a thousand times larger. For example, config bits 0x0040 with setup
                // bits 0x0004 give "GJ", and neither bit set gives "kWh".
                return IsDisplayUnitJoule
                    ? IsDisplayUnitBigScaling
                        ? "GJ"
                        : "MJ"
                    : IsDisplayUnitBigScaling
                          ? "MWh"
                          : "kWh";
            }
        }

        public bool IsDevSetupValid
        {
            get
            {
                return _deviceSetup.Valid;
            }
        }

        public int DeviceSetupBits
        {
            get
            {
                return _deviceSetup.Value;
            }
        }
        #endregion DeviceConfig-Properties (from DeviceConfigBase -> DeviceMemory)

        #region DeviceSpecific-Properties (from DeviceMemory)

        public bool IsDisplayUnitJoule
        {
            get
            {
                return (DevConfigBits & DC_DisplayUnit) > 0;
            }
        }

        public bool IsDisplayUnitBigScaling
        {
            get
            {
                return (_deviceSetup.Value & DS_Scaling) > 0;
            }
        }

        public bool IsSolarDevice
        {
            get
            {
                return (DevConfigBits & DC_SolarDevice) > 0;
            }
        }

        public byte HeatTransferMedium
        {
            get
            {
                // The constant 255 fits in a byte, so it converts implicitly. A solar device keeps
                // this invalid value unless the article number yields a medium.
                byte medium = HeatTransferMediumInvalid;
                if (IsSolarDevice == false)
                {
                    medium = HeatTransferMediumDefault;
                }
                else
                {
                    var asn = DataItemAsn;
                    // The medium is the byte at index 5 of the article number, used only when that
                    // number is marked valid, is non-null and is longer than 10 bytes. For
                    // example, a valid 12-byte array returns its sixth byte.
                    if(IsDataItemAsnValid && (asn != null) && (asn.Length > 10))
                    {
                        medium = asn[5];
                    }
                }

                return medium;
            }
        }
        #endregion DeviceSpecific-Properties (from DeviceMemory)

        #region (protected) methods
        
        protected override void ReadAll()
        {
            // With an empty block map nothing is read, and all three values keep whatever state
            // they already had.
            if (DevMemory.BlockMap.Count > 0)
            {
                // Read Block MBA_CONFIG ...
                ReadDevConfig();
                ReadDeviceSetup();
                ReadAsnBig();
            }
        }
        #endregion (protected) methods

        #region (private) methods

        private void ReadDevConfig()
        {
            // Reset first, so a missing value leaves the bits at 0 and marked invalid.
            DevConfigBits = 0;
            IsDevConfigValid = false;
            // Read Device Config to init some properties.
            MbusValue value = GetDeviceConfiguration();
            if (value != null)
            {
                DevConfigBits = (int)value.DataValue;
                IsDevConfigValid = value.Valid;
            }
        }

        private void ReadDeviceSetup()
        {
            // Clearing first means a missing setup value leaves the setup word invalid, and
            // MeasureUnit then falls back to its placeholder.
            _deviceSetup.Clear();
            // Read Device Setup to init some properties.
            MbusValue value = GetDeviceSetup();
            if (value != null)
            {
                _deviceSetup.Value = (int)value.DataValue;
                _deviceSetup.Valid = value.Valid;
            }
        }

        private MbusValue GetDeviceConfiguration()
        {
            // Looks the value up by name through the base GetValue; the callers handle a null
            // result.
            MbusValue mbusValue = GetValue("R_ui16DeviceConfiguration");
            return mbusValue;
        }

        private MbusValue GetArtikelNummerQheat5()
        {
            MbusValue mbusValue = GetValue("R_xArtikelNummerQheat5");
            return mbusValue;
        }

        /// <summary>
        /// Reads the ASN and prepares to gather the WMZ-Technologie Information.
        /// </summary>
        private void ReadAsnBig()
        {
            DataItemAsn = null;
            IsDataItemAsnValid = false;
            // Read Block MBA_CONFIG ...
            MbusValue mbusValue = GetArtikelNummerQheat5();
            if (mbusValue != null)
            {
                // The `as` cast yields null for any data value that is not a byte array, which
                // leaves the article number null and invalid.
                var value = mbusValue.DataValue as byte[];
                if (value != null)
                {
                    DataItemAsn = value;
                    IsDataItemAsnValid = mbusValue.Valid;
                }
            }
        }
        #endregion (private) methods

        #region (public) methods

        public void UpdateMeasuredValue(ref double dataValue_, ref int decimalPlaces_, ref uint maxValue_)
        {
            // With big scaling, value, precision and maximum are moved together. For example,
            // 12345.0 with 2 decimals and a maximum of 999999 becomes 12.345 with 5 decimals and a
            // maximum of 999, because the uint division truncates.
            if(IsDisplayUnitBigScaling)
            {
                // Wenn der Faktor 1000 ist, dann immer 3 weitere Nachkommastellen anzeigen
                dataValue_ /= 1000.0;
                decimalPlaces_ += 3;
                maxValue_ /= 1000;
            }
        }
        #endregion (public) methods
    }
}
