/*
 * Adds a module-specific device configuration on top of the radio one. It keeps the device id in
 * one AlbatrosIdModule it owns. It reads the device setup word to decide whether measured values
 * need a factor-1000 rescale before they are displayed.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module
{
	public class DeviceConfigurationModule : DeviceConfigurationRadio
	{
		/// <summary>
		/// The setter copies the number into the owned instance instead of replacing it, so the
		/// getter always returns the same AlbatrosIdModule object. A null value resets the id to 0.
		/// </summary>
		public override AlbatrosId AlbatrosId
		{
			get
			{
				return this._albatrosId;
			}
			protected set
			{
				if (value == null)
				{
					this._albatrosId.Value = 0UL;
					return;
				}
				this._albatrosId.Value = value.Value;
			}
		}

		public override MbusValue GetDeviceSetup()
		{
			string name = "R_ui16DeviceConfiguration";
			return base.GetValue(name);
		}

		/// <summary>
		/// Tests the bit with value 4 in the setup word; gives false when the setup value or its
		/// data is missing.
		/// </summary>
		public bool IsDisplayUnitBigScaling
		{
			get
			{
				bool result = false;
				MbusValue deviceSetup = this.GetDeviceSetup();
				if (deviceSetup != null && deviceSetup.DataValue != null)
				{
					result = (((int)deviceSetup.DataValue & 4) > 0);
				}
				return result;
			}
		}

		public DeviceConfigurationModule(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputCfg_) : base(devMem_, valuesMap_, inputCfg_)
		{
		}

		/// <summary>
		/// All three values change together only when big scaling is on. Example: 12345.0 with 2
		/// decimals and max 99999 becomes 12.345 with 5 decimals and max 99, because the uint
		/// division truncates.
		/// </summary>
		public void UpdateMeasuredValue(ref double dataValue_, ref int decimalPlaces_, ref uint maxValue_)
		{
			if (this.IsDisplayUnitBigScaling)
			{
				dataValue_ /= 1000.0;
				decimalPlaces_ += 3;
				maxValue_ /= 1000U;
			}
		}

		private const int DS_Scaling = 4;

		private readonly AlbatrosIdModule _albatrosId = new AlbatrosIdModule();
	}
}
