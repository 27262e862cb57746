/*
 * Supplies water-specific memory symbol names for this module variant. Device-setup and old
 * article number names come from the water base, and the leakage limit and leakage time are also
 * mapped here.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
	public class NameMapperModuleWaterAMS : NameMapperModuleWaterBase
	{

		public NameMapperModuleWaterAMS(DeviceMemory devMemory_)
		: base(devMemory_)
		{
			return;
		}

		protected override string NameLastCutoffValue
		{
			get { return "R_ud32LastCutOffValueWater"; }
		}

		protected override string NameMedium
		{
			get { return "R_ui8MediumWater"; }
		}

		protected override string NameCurrentConsumptionValue
		{
			get { return "R_ud32CurrentValueWater"; }
		}

		protected override string NameLastMonthConsumptionValue
		{
			get { return "R_ud32LastMonthValueWater01"; }
		}

		protected override string NameDRB
		{
			get { return "R_ui8DRBusedWater"; }
		}

		protected override string NameLeakageThreshold
		{
			// The limit and the running counter are separate symbols, so both must be mapped.
			get { return "R_ui16LeakageTimeLimit"; }
		}

		protected override string NameLeakageCounter
		{
			get { return "R_ui16LeakageTime"; }
		}

	}
}
