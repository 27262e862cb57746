/*
 * Maps the larger set of symbols for this water module variant, including AES key, network
 * address, user credentials, installation date and time, and check value, on top of the water base
 * names. Each override only returns a symbol name, so changing a name changes which memory
 * location the shared mapper uses for that value.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{

	public class NameMapperModuleWaterMO : NameMapperModuleWaterBase
	{
		public NameMapperModuleWaterMO(DeviceMemory devMemory_)
		: base(devMemory_)
		{
			return;
		}

		/// <summary>
		/// Returns the name of the memory symbol, not the key value.
		/// </summary>
		protected override string NameAesKey
		{
			get { return "R_AES_KEY"; }
		}

		/// <summary>
		/// The current and last cutoff dates are separate symbols, R_SOLLSTI1 and R_VSD.
		/// </summary>
		protected override string NameActualCutoffDate
		{
			get { return "R_SOLLSTI1"; }
		}

		protected override string NameLastCutoffDate
		{
			get { return "R_VSD"; }
		}

		protected override string NameLastCutoffValue
		{
			get { return "R_VWERT1"; }
		}

		protected override string NameMedium
		{
			get { return "R_MEDIUM"; }
		}

		protected override string NameNetworkAddress
		{
			get { return "R_NETWADR"; }
		}

		protected override string NameMaxOperatingHours
		{
			get { return "R_MAXBETR_STD"; }
		}

		protected override string NameUserId
		{
			get { return "R_USER_ID2"; }
		}

		/// <summary>
		/// Pairs with NameUserId; both symbol names end in 2.
		/// </summary>
		protected override string NameUserPwd
		{
			get { return "R_USER_PASWORD2"; }
		}

		protected override string NameRfInstallationDate
		{
			get { return "R_wInstallationDate"; }
		}

		protected override string NameRfInstallationTime
		{
			get { return "R_wInstallationTime"; }
		}

		protected override string NameSynchronousTimer
		{
			get { return "R_FUNKTIMERSYNC"; }
		}

		protected override string NameCurrentConsumptionValue
		{
			get { return "R_GWERT1"; }
		}

		protected override string NameDRB
		{
			get { return "R_DRB"; }
		}
		
		protected override string NameLastMonthEndDate
		{
			get { return "R_wDateOfLastMonthEnd"; }
		}

		/// <summary>
		/// Maps the check value to its own symbol, separate from the consumption value.
		/// </summary>
		protected override string NameProofTotalNumber
		{
			get { return "R_CHKS1"; }
		}

	}
}
