/*
 * Wraps a 64-bit device id and classifies it into three module families (water-AMS, water-MO and
 * heat) by its family code. Classification feeds IsSupported, which also needs a valid id and an
 * OEM from a list shared by all instances. The OEM list is fetched once per process from OemData
 * for plugin 6, the same id that DeviceSessionModule.PluginId returns. Clone keeps the concrete
 * type, so copies classify the same way.
 */
using System.Collections.Generic;
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Presentation.Oem;

namespace Taldetec.Plugins.Device.module
{
	public sealed class AlbatrosIdModule : AlbatrosId
	{
		/// <summary>
		/// Double-checked locking: the outer null test skips the lock once the list is cached, and
		/// the inner test stops a second thread that was waiting on the lock from fetching again.
		/// If the fetch returns null, later reads fetch again.
		/// </summary>
		public override IEnumerable<Taldetec.Api.Data.DataItems.AlbatrosId.Variants.EOEM> SupportedOEMs
		{
			get
			{
				if (AlbatrosIdModule._supportedOEMs == null)
				{
					lock (AlbatrosIdModule._lockSupportedOEMs)
					{
						if (AlbatrosIdModule._supportedOEMs == null)
						{
							AlbatrosIdModule._supportedOEMs = Singleton<OemData>.Inst.GetSupportedAlbatrosIdOEMs(6);
						}
					}
				}
				return AlbatrosIdModule._supportedOEMs;
			}
		}

		/// <summary>
		/// The default id is 0, the value DeviceConfigurationModule also uses for a null id.
		/// </summary>
		public AlbatrosIdModule()
			: this(0UL)
		{
		}

		/// <summary>
		/// Copies only the numeric Value, so the argument can be any AlbatrosId subtype and later
		/// changes to it don't reach this instance.
		/// </summary>
		public AlbatrosIdModule(AlbatrosId albatrosId_)
		{
			base.Value = albatrosId_.Value;
		}

		public AlbatrosIdModule(ulong albatrosIdNum_)
		{
			base.Value = albatrosIdNum_;
		}

		/// <summary>
		/// Builds an AlbatrosIdModule rather than a base instance, so the clone keeps the module
		/// family checks and the override of FamilyKnown.
		/// </summary>
		public override AlbatrosId Clone()
		{
			return new AlbatrosIdModule(base.Value);
		}

		public override AlbatrosId Clone(ulong albatrosIdNum_)
		{
			return new AlbatrosIdModule(albatrosIdNum_);
		}

		/// <summary>
		/// True for any of the three families; an unknown family code gives false.
		/// </summary>
		public bool IsModule()
		{
			return this.IsModuleWater() || this.IsModuleHeat();
		}

		public bool IsModuleWaterAMS()
		{
			return this.FamilyKnown == AlbatrosId.EFamilyCode.moduleWaterAMS;
		}

		public bool IsModuleWaterMO()
		{
			return this.FamilyKnown == AlbatrosId.EFamilyCode.moduleWaterMO;
		}

		public bool IsModuleWater()
		{
			return this.IsModuleWaterAMS() || this.IsModuleWaterMO();
		}

		public bool IsModuleHeat()
		{
			return this.FamilyKnown == AlbatrosId.EFamilyCode.moduleHeat;
		}

		/// <summary>
		/// Maps the raw family code to a module family: 520 gives moduleWaterMO, 523 gives
		/// moduleHeat and 534 gives moduleWaterAMS. Any other code, 0 included, gives unknown.
		/// </summary>
		protected override AlbatrosId.EFamilyCode GetKnownFamilyCode(ushort familyCode_)
		{
			int num = (int)(familyCode_ & 65535);
			AlbatrosId.EFamilyCode result = AlbatrosId.EFamilyCode.unknown;
			switch (num)
			{
			case 520:
				result = AlbatrosId.EFamilyCode.moduleWaterMO;
				break;
			case 523:
				result = AlbatrosId.EFamilyCode.moduleHeat;
				break;
			case 534:
				result = AlbatrosId.EFamilyCode.moduleWaterAMS;
				break;
			}
			return result;
		}

		/// <summary>
		/// All three conditions must hold, so a valid id with an unknown family code is never
		/// supported.
		/// </summary>
		public override bool IsSupported
		{
			get
			{
				return this.IsValid && this.IsModule() && this.HasCompatibleOem();
			}
		}

		public override bool IsCModeCapable()
		{
			return true;
		}

		/// <summary>
		/// Recomputed from FamilyValue on every read rather than cached, so it follows any change
		/// to Value.
		/// </summary>
		public override AlbatrosId.EFamilyCode FamilyKnown
		{
			get
			{
				return this.GetKnownFamilyCode(base.FamilyValue);
			}
		}

		private static IEnumerable<Taldetec.Api.Data.DataItems.AlbatrosId.Variants.EOEM> _supportedOEMs = null;

		private static object _lockSupportedOEMs = new object();
	}
}
