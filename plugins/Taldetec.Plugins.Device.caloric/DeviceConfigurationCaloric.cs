/*
 * Builds the caloric device configuration from values held in an M-Bus value map. ReadAll fills
 * the algorithm settings, algorithm control, device configuration and RF configuration in that
 * order, and the properties then decode those bit sets. Algorithm settings need a valid
 * AlbatrosIdCaloric, which is read just before them. A modified dual-sensor item from the input
 * configuration set can override the device configuration. The Convert2 methods scale BCD-derived
 * calibration values, partly according to the decoded algorithm.
 */
namespace Taldetec.Plugins.Device.caloric
{
	using Api.Data;
	using Api.Data.Device;
	using Api.Data.DataItems;
	using Api.Mbus;
	using Api.Tools;
	using Memory;
	using Plugins.Device.Data;
	using Plugins.Device.Data.Converters;
	using Plugins.Device.Memory;

	public class DeviceConfigurationCaloric : DeviceConfigurationRadio
	{
		#region Fields

		/// <summary>
		/// Kept as one readonly instance; the AlbatrosId setter copies into it instead of replacing
		/// it.
		/// </summary>
		private readonly AlbatrosIdCaloric _albatrosId = new AlbatrosIdCaloric();

		private ValidValue<int> _algSettingsVal = new ValidValue<int>();
		private readonly ValidValue<int> _algControlVal = new ValidValue<int>();

		#endregion Fields

		#region Constructors

		public DeviceConfigurationCaloric(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, DataItemsSet inputCfgSet_)
			: base(deviceMemory_, valuesMap_, inputCfgSet_)
		{
		}

		#endregion Constructors

		#region Methods

		protected override void ReadAll()
		{
			// Nothing is read while the memory has no blocks, so earlier values stay as they are.
			if (DevMemory.BlockMap.Count > 0)
			{
				ReadAlgSettings();
				ReadAlgControl();
				ReadDevConfig();
				ReadRFConfiguration();
			}
		}

		private void ReadAlgSettings()
		{
			_algSettingsVal.Clear();
			ReadAlbatrosId();
			if (IsAlbatrosIdValid)
			{
				MbusValue rMfrConf = GetValue("R_bManufacturerConfiguration");
				if (rMfrConf != null && rMfrConf.Valid)
				{
					// Bit 0x20 of the manufacturer configuration allows summer suppression, which
					// becomes bit 16 of the settings.
					bool summerSuppressionAllowed = (((int)rMfrConf.DataValue & 0x20) > 0);
					_albatrosId.CalcAlgorithm(ref _algSettingsVal, summerSuppressionAllowed);
					_algSettingsVal.Valid = true;
				}
			}
		}

		public void ReadAlgControl()
		{
			_algControlVal.Clear();
			MbusValue rAlgControlVal = GetValue("R_bAlgorithmControl");
			// Marked valid only when the value exists in the map and is valid.
			if (rAlgControlVal != null && rAlgControlVal.Valid)
			{
				_algControlVal.Value = (int)rAlgControlVal.DataValue;
				_algControlVal.Valid = true;
			}
		}

		public void ReadDevConfig()
		{
			ValidValue<int> dualSensor = new ValidValue<int>();
			DevConfigBits = 0;
			IsDevConfigValid = false;

			// The input item overrides the device only when it is modified and valid; otherwise
			// the register value is used as read.
			if (this.InputConfigSet != null && this.InputConfigSet.Count > 0)
			{
				DataItemBitEnum io = this.InputConfigSet.GetDualSensor() as DataItemBitEnum;
				if (io != null && io.Modified && io.Valid)
				{
					dualSensor.Value = io.IsSet ? 1 : 0;
					dualSensor.Valid = true;
				}
			}

			MbusValue rDevConfigVal = GetValue("R_wDeviceConfiguration");
			if (rDevConfigVal != null)
			{
				DevConfigBits = (int)rDevConfigVal.DataValue;
				// Validity follows the register itself, and the override is applied only when the
				// register exists in the map.
				IsDevConfigValid = rDevConfigVal.Valid;

				if (dualSensor.Valid)
				{
					DevConfigBits = Utils.SetBit(DevConfigBits, 2, (dualSensor.Value > 0));
				}
			}
		}

		private double GetKqFactor(bool isWhe3_, bool isDualSensor_)
		{
			// The base factor 20.97152 becomes 16.777216 for WHE3 with a dual sensor, and both are
			// then divided by 3, giving about 6.9905 or 5.5924.
			double result = 20.97152;
			if (isWhe3_ && isDualSensor_)
			{
				result = result * 4.0d / 5.0d;
			}

			// Because of delta formula
			result = result / 3.0d;

			return result;
		}

		private double GetKqFactor(bool isDualSensor_)
		{
			return GetKqFactor(IsAlgorithmWHE3, isDualSensor_);
		}

		public int Convert2KqValue(int kqBcdValue_, bool isDualSensor_)
		{
			double factor = GetKqFactor(isDualSensor_);
			// Rounds to the nearest integer, ties to even; e.g. 100 with the non-WHE3 factor gives
			// 699.05, rounded to 699.
			int result = (int)(System.Math.Round((kqBcdValue_ * factor), System.MidpointRounding.ToEven));
			return result;
		}

		public int Convert2KqDivValue(int kcBcdValue_, int kchfBcdValue_)
		{
			// Example: kc 100 and kchf 200 give 100 * 16384 / 200 = 8192.
			int result = (int)(System.Math.Round(((kcBcdValue_ * 16384.0d) / kchfBcdValue_), 0, System.MidpointRounding.ToEven));
			return result;
		}

		public int Convert2KchfValue(int kchfBCDValue_)
		{
			// Example: 100 gives 16384.
			int result = (int)(System.Math.Round(kchfBCDValue_ * 163.84, 0, System.MidpointRounding.ToEven));
			return result;
		}

		#endregion Methods

		#region Properties

		public override AlbatrosId AlbatrosId
		{
			get
			{
				return this._albatrosId;
			}

			protected set
			{
				// A null id resets the value to 0 instead of clearing the reference.
				if (value == null)
				{
					this._albatrosId.Value = 0;
				}
				else
				{
					this._albatrosId.Value = value.Value;
				}
			}
		}

		public bool IsAlgSettingsValid
		{
			get { return _algSettingsVal.Valid; }
		}

		public bool IsAlgControlValid
		{
			get { return _algControlVal.Valid; }
		}

		public int AlgControlBits
		{
			get { return _algControlVal.Value; }
		}

		public int AlgSettingsBits
		{
			get { return _algSettingsVal.Value; }
		}

		public bool IsFarSensorPresent
		{
			get
			{
				// Bit 0x40 of the algorithm control value marks a far sensor.
				return ((AlgControlBits & 0x40) > 0);
			}
		}

		private int AlgorithmId
		{
			get
			{
				// The low three bits of the settings, where CalcAlgorithm OR-ed the OEM and
				// algorithm codes; e.g. settings 27 give 27 & 7 = 3, which is WHE3.
				return AlgSettingsBits & 0x7;
			}
		}

		public bool IsAlgorithm20X
		{
			get
			{
				return AlgorithmId == 2;
			}
		}

		public bool IsAlgorithmWHE
		{
			get { return AlgorithmId == 3 || AlgorithmId == 4; }
		}

		public bool IsDualSensorAllowed
		{
			// Bit 0x8 is the double-sensor bit set by CalcAlgorithm.
			get { return (AlgSettingsBits & 0x8) > 0; }
		}

		public bool IsKc2FMustBeEqualsKchf
		{
			// True unless dual-sensor mode is on without a far sensor.
			get { return !IsDualSensorMode || IsFarSensorPresent; }
		}

		public bool IsDualSensorMode
		{
			get { return (DevConfigBits & 0x2) > 0; }
		}

		private bool IsAlgorithmWHE3
		{
			get { return AlgorithmId == 3; }
		}

		#endregion Properties
	}
}
