/*
 * Maps the logical memory values used by the shared name mapper to the symbol names of the heat
 * module's device memory. Each override returns a fixed symbol name, and the two walk-by counts
 * return fixed numbers rather than names.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
	public class NameMapperModuleHeat : NameMapperBase
	{

		public NameMapperModuleHeat(DeviceMemory devMemory_)
		: base(devMemory_)
		{
			return;
		}


		protected override string NameOldArtNumber
		{
			get { return "R_GER_ASN"; }
		}

		protected override string NameLastCutoffDate
		{
			get { return "R_ui16DateLastCutOff"; }
		}

		protected override string NameLastCutoffValue
		{
			get { return "R_ud32LastCutOffValueCh1"; }
		}

		protected override string NameDeviceSetup
		{
			get { return "R_ui16DeviceSetup"; }
		}

		protected override string NameMedium
		{
			get { return "R_ui8MediumCh0"; }
		}
		
		/// <summary>
		/// A fixed count, not a memory symbol name; NumWbSaisonsLeft returns the same value.
		/// </summary>
		public override ushort NumWbDayCount
		{
			get { return 4; }
		}

		public override ushort NumWbSaisonsLeft
		{
			get { return 4; }
		}

		protected override string NameSynchronousTimer
		{
			get { return "R_ui16RFSynchronousTimer1"; }
		}

		protected override string NameCurrentConsumptionValue
		{
			get { return "R_ud32CurrentVolume"; }
		}

		protected override string NameFormatChDRB
		{
			// The {0} placeholder makes this a composite format string, not a finished symbol
			// name.
			get { return "R_ui8DRBusedCh{0}"; }
		}

		protected override string NameLastMonthEndDate
		{
			get { return "R_ui16WmzDateLastMonthend"; }
		}

	}
}
