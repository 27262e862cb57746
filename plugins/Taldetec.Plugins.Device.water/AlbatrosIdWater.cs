/*
 * Wraps a numeric Albatros-Id for the water plugin. The number lives in the base class, and this
 * type decides whether the id belongs to the water family, whether its OEM is compatible and
 * whether it counts as supported. Clones keep the water type, so ids copied from a water id are
 * still read with water rules. The supported-OEM list is loaded once per process and shared by all
 * instances.
 */
using System.Collections.Generic;
using Taldetec.Api;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Common;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Common.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Memory;
using Taldetec.Plugins.Device.water.Queues;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Plugins.Device.water.Write;
using Taldetec.Plugins.Device.water.WriteConvertors;

namespace Taldetec.Plugins.Device.water
{
	public sealed class AlbatrosIdWater : AlbatrosId
	{
		// ************************************* Supported OEMs ***************************************
		private static IEnumerable<Variants.EOEM> _supportedOEMs = null;
		private static object _lockSupportedOEMs = new object();
		public override IEnumerable<Variants.EOEM> SupportedOEMs
		{
			get
			{
				// Double-checked lock: the outer check skips locking once the list is loaded, and
				// the inner check stops two threads that both saw null from loading it twice.
				if (_supportedOEMs == null)
				{
					lock (_lockSupportedOEMs)
					{
						if (_supportedOEMs == null)
						{
							// 7 is the same id that DeviceSessionWater.PluginId and
							// PluginCreator.Id return.
							_supportedOEMs = Singleton<Presentation.Oem.OemData>.Inst.GetSupportedAlbatrosIdOEMs(7);
						}
					}
				}
				return _supportedOEMs;
			}
		}

		// *********************** Constructors and clone-methods *********************
		public AlbatrosIdWater() : this(0) { }
		/// <summary>
		/// Copies only the numeric value, so a base or other-family id is reinterpreted with water
		/// rules.
		/// </summary>
		public AlbatrosIdWater(AlbatrosId albatrosId_) { Value = albatrosId_.Value; }
		public AlbatrosIdWater(ulong albatrosIdNum_) { Value = albatrosIdNum_; }
		public override AlbatrosId Clone() { return new AlbatrosIdWater(Value); }
		public override AlbatrosId Clone(ulong albatrosIdNum_) { return new AlbatrosIdWater(albatrosIdNum_); }

		// **************************************************************

		public bool IsWater()
		{
			return (FamilyKnown == EFamilyCode.Water);
		}

		// *******************************
		protected override EFamilyCode GetKnownFamilyCode(ushort familyCode_)
		{
			// Only the exact value of EFamilyCode.Water maps to Water; every other family code
			// yields Unknown.
			int value = familyCode_ & 0xFFFF;
			EFamilyCode code = EFamilyCode.Unknown;

			if (value == (int)EFamilyCode.Water)
			{
				code = EFamilyCode.Water;
			}
			return code;
		}

		// *******************************
		/// <summary>
		/// 'true' kennzeichnet eine gültige Ident-Number der Wasser-Familie mit kompatiblem OEM
		/// </summary>
		public override bool IsSupported 
		{
			// All three must hold, checked in this order; a valid water id whose OEM is not in
			// SupportedOEMs is still unsupported.
			get { return IsValid && IsWater() && HasCompatibleOem(); }
		}

		// *******************************
		/// <summary>
		/// 'false' kennzeichnet eine Ident-Number, bei der der S- und T-Mode-Kanal inaktiv sind.
		/// Dem Anwender ist deshalb kein S- und T-Mode-Kanal zu setzen.
		/// </summary>
		public override bool IsCModeCapable() { return true; }

		// **************************************
		public override EFamilyCode FamilyKnown { get { return GetKnownFamilyCode(FamilyValue); } }

	}// Class
 }
