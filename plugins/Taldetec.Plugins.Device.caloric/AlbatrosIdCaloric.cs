/*
 * Interprets a device identification number for the caloric device family. The family code decides
 * whether the id is caloric at all. A 16-bit OEM variant value packs radio (bit 3), sensor (bit 2)
 * and algorithm (bits 0-1) fields, which the nested VariantsCaloric helpers read and rewrite. The
 * id's properties only forward to those helpers and store the rewritten value back in
 * OemVariantValue. IsSupported and DoFurtherChecks combine the family, OEM and algorithm checks,
 * and CalcAlgorithm folds OEM, algorithm, sensor and a caller-supplied flag into one settings bit
 * set.
 */
namespace Taldetec.Plugins.Device.caloric
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Api;
	using Api.Data;
	using Api.Data.DataItems;
	using Api.Extensions;
	using Api.Tools;
	using Presentation.Oem;

	public sealed class AlbatrosIdCaloric
		: AlbatrosId
	{
		#region Fields

		/// <summary>
		/// Shared by every instance and filled on the first read of SupportedOEMs; null means it
		/// has not been loaded yet.
		/// </summary>
		private static IEnumerable<Variants.EOEM> _supportedOEMs = null;
		private static object _lockSupportedOEMs = new Object();

		#endregion Fields

		#region Fields + Properties

		public override IEnumerable<Variants.EOEM> SupportedOEMs
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the list is loaded,
				// and the inner test stops a thread that waited on the lock from querying OemData
				// a second time.
				if (_supportedOEMs == null)
				{
					lock (_lockSupportedOEMs)
					{
						if (_supportedOEMs == null)
						{
							_supportedOEMs = Singleton<OemData>.Inst.GetSupportedAlbatrosIdOEMs(Api.Plugins.PluginIds.DEVICE_CALORIC);
						}
					}
				}
				return _supportedOEMs;
			}
		}

		#endregion Fields + Properties

		#region Fields + Static Properties

		/// <summary>
		/// Kalo is left out, so an id whose algorithm bits are 3 fails HasCompatibleAlgorithm and
		/// therefore IsSupported.
		/// </summary>
		private static readonly VariantsCaloric.EAlgorithm[] _supportedAlgorithms = new VariantsCaloric.EAlgorithm[] { VariantsCaloric.EAlgorithm._202, VariantsCaloric.EAlgorithm.Whe3, VariantsCaloric.EAlgorithm.Whe4, };

		private static IEnumerable<VariantsCaloric.EAlgorithm> SupportedAlgorithms
		{
			get
			{
				return _supportedAlgorithms;
			}
		}

		#endregion Fields + Static Properties

		#region Constructors

		/// <summary>
		/// Chains to the ulong constructor with 0.
		/// </summary>
		public AlbatrosIdCaloric()
			: this(0)
		{
		}

		/// <summary>
		/// Copies only the numeric Value of the source id.
		/// </summary>
		public AlbatrosIdCaloric(AlbatrosId albatrosId_)
		{
			Value = albatrosId_.Value;
		}

		public AlbatrosIdCaloric(ulong albatrosIdNum_)
		{
			Value = albatrosIdNum_;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Both Clone overloads return a caloric id, so copies keep this class's family, variant
		/// and support rules.
		/// </summary>
		public override AlbatrosId Clone()
		{
			return new AlbatrosIdCaloric(Value);
		}

		public override AlbatrosId Clone(ulong albatrosIdNum_)
		{
			return new AlbatrosIdCaloric(albatrosIdNum_);
		}

		/// <summary>
		/// Only the two caloric family codes count; Unknown and any other family give false.
		/// </summary>
		private static bool IsCaloric(EFamilyCode familyKnown_)
		{
			bool result = ((familyKnown_ == EFamilyCode.Caloric5) || (familyKnown_ == EFamilyCode.Caloric5p5));
			return result;
		}

		public bool IsCaloric()
		{
			return IsCaloric(FamilyKnown);
		}

		public bool IsCaloric5()
		{
			return (FamilyKnown == EFamilyCode.Caloric5);
		}

		public bool IsCaloric5p5()
		{
			return (FamilyKnown == EFamilyCode.Caloric5p5);
		}

		/// <summary>
		/// Reads and writes bit 3 of OemVariantValue; setting true stores ERadio.Yes and false
		/// stores ERadio.No, and all other bits are kept.
		/// </summary>
		public bool HasRadio
		{
			get
			{
				return VariantsCaloric.HasRadio(OemVariantValue);
			}
			set
			{
				VariantsCaloric.ERadio radio = VariantsCaloric.ERadio.No;
				if (value)
				{
					radio = VariantsCaloric.ERadio.Yes;
				}
				OemVariantValue = VariantsCaloric.SetRadio(OemVariantValue, radio);
			}
		}

		public VariantsCaloric.ERadio Radio
		{
			get
			{
				return VariantsCaloric.GetRadio(OemVariantValue);
			}
			set
			{
				OemVariantValue = VariantsCaloric.SetRadio(OemVariantValue, value);
			}
		}

		public VariantsCaloric.ESensor Sensor
		{
			get
			{
				return VariantsCaloric.GetSensor(OemVariantValue);
			}
			set
			{
				OemVariantValue = VariantsCaloric.SetSensor(OemVariantValue, value);
			}
		}

		public byte AlgorithmValue
		{
			get
			{
				return VariantsCaloric.GetAlgorithmValue(OemVariantValue);
			}
			set	// for Debug
			{
				// Only the low nibble survives here, and SetAlgorithm then keeps just bits 0-1, so
				// for example 6 becomes 6 & 15 = 6, then 6 & 3 = 2, which is stored as _202.
				VariantsCaloric.EAlgorithm alg = (VariantsCaloric.EAlgorithm)(value & 15);
				OemVariantValue = VariantsCaloric.SetAlgorithm(OemVariantValue, alg);
			}
		}

		public VariantsCaloric.EAlgorithm Algorithm
		{
			get
			{
				return VariantsCaloric.GetAlgorithm(OemVariantValue);
			}
			set
			{
				OemVariantValue = VariantsCaloric.SetAlgorithm(OemVariantValue, value);
			}
		}

		/// <summary>
		/// Recomputes the bit set from scratch. The value is zeroed, then the OEM code, the
		/// algorithm code, 8 for a double sensor and 16 when summer suppression is allowed are
		/// OR-ed in. Example: Bravovo, Whe3, double sensor and suppression allowed give 1|3|8|16 =
		/// 27. A null holder returns untouched, and Valid is left for the caller to set.
		/// </summary>
		public void CalcAlgorithm(ref ValidValue<int> algorithmSettingsValue_, bool summerSuppressionAllowed_)
		{
			if (algorithmSettingsValue_ == null)
			{
				return;
			}

			algorithmSettingsValue_.Value = 0;

			// Other OEMs add no OEM bits.
			switch (OemKnown)
			{
				case Variants.EOEM.Bravovo:
				{
					algorithmSettingsValue_.Value |= 1;	// Atl01
					break;
				}

				case Variants.EOEM.TORLANO:
				{
					// OR-ed with the algorithm code, so Torleria with _202 gives 5|2 = 7.
					algorithmSettingsValue_.Value |= 5; // Atl5
					break;
				}
			}

			// Kalo matches no case and adds no algorithm bits.
			switch (Algorithm)
			{
				case VariantsCaloric.EAlgorithm._202:
				{
					algorithmSettingsValue_.Value |= /* Atl02 */ 2;
					break;
				}

				case VariantsCaloric.EAlgorithm.Whe3:
				{
					algorithmSettingsValue_.Value |= /* Atl03 */ 3;
					break;
				}

				case VariantsCaloric.EAlgorithm.Whe4:
				{
					algorithmSettingsValue_.Value |= /* Atl04 */ 4;
					break;
				}
			}

			if (Sensor == VariantsCaloric.ESensor.DoubleSensor)
			{
				algorithmSettingsValue_.Value |= 8;
			}

			if (summerSuppressionAllowed_)
			{
				algorithmSettingsValue_.Value |= 16;
			}
		}

		#region AlbatrosId Specific

		protected override EFamilyCode GetKnownFamilyCode(ushort familyCode_)
		{
			// Masking a ushort with 0xFFFF keeps all its bits; the value is only widened to int
			// for comparison with the enum codes.
			int familyCode = (familyCode_ & 0xFFFF);
			EFamilyCode result = EFamilyCode.Unknown;
			if (familyCode == (int)EFamilyCode.Caloric5)
			{
				result = EFamilyCode.Caloric5;
			}
			else if (familyCode == (int)EFamilyCode.Caloric5p5)
			{
				result = EFamilyCode.Caloric5p5;
			}
			return result;
		}

		public override bool IsSupported
		{
			get
			{
				// The checks short-circuit left to right, so the OEM and algorithm tests run only
				// for a valid caloric id.
				if (!IsValid || !IsCaloric() || !HasCompatibleOem() || !HasCompatibleAlgorithm())
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Returns false for an invalid id; otherwise true only when the algorithm bits decode to
		/// _202, Whe3 or Whe4.
		/// </summary>
		public bool HasCompatibleAlgorithm()
		{
			if (!IsValid)
			{
				return false;
			}

			VariantsCaloric.EAlgorithm algorithm = Algorithm;
			bool result = false;
			if (SupportedAlgorithms.Contains(algorithm))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// NotSupportedDeviceType, as 34, is the only error code this class reports.
		/// </summary>
		private enum Errors
		{
			None,
			NotSupportedDeviceType = 34,
		}


		public override bool DoFurtherChecks(out Enum errEnum_)
		{
			// The algorithm check runs only after the base checks pass, so a base error code in
			// errEnum_ is never overwritten.
			bool result = base.DoFurtherChecks(out errEnum_);
			if (result)
			{
				if (!HasCompatibleAlgorithm())
				{
					errEnum_ = Errors.NotSupportedDeviceType;
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Only the Caloric5p5 family reports C-mode capability.
		/// </summary>
		public override bool IsCModeCapable()
		{
			return IsCaloric5p5();
		}

		#endregion AlbatrosId Specific

		#endregion Methods

		#region Properties

		/// <summary>
		/// Recomputed from FamilyValue on every read; codes other than the two caloric families
		/// give Unknown.
		/// </summary>
		public override EFamilyCode FamilyKnown
		{
			get { return GetKnownFamilyCode(FamilyValue); }
		}

		#endregion Properties

		#region Nested

		/// <summary>
		/// Static bit-field helpers for the OEM variant value. Each Set method clears its field
		/// with the mask and adds the new bits, returning a new value rather than changing any
		/// state.
		/// </summary>
		public static class VariantsCaloric
		{
			#region Constants

			/// <summary>
			/// Radio is bit 3 (0x08), sensor is bit 2 (0x04) and algorithm is bits 0-1 (0x03).
			/// </summary>
			public const byte Radio_Mask = 0x01 << 3;
			public const byte Radio_Shift = 3;
			public const byte Sensor_Mask = (0x01 << 2);
			public const byte Sensor_Shift = 2;
			public const byte Algorithm_Mask = (0x03 << 0);
			public const byte Algorithm_Shift = 0;

			#endregion Constants

			/// <summary>
			/// The values match the raw 2-bit algorithm field, so GetAlgorithm can compare them
			/// directly with GetAlgorithmValue.
			/// </summary>
			public enum EAlgorithm
			{
				Whe3 = 0x00,
				Whe4 = 0x01,
				_202 = 0x02,
				Kalo = 0x03,
			}

			public enum ERadio
			{
				No = 0x00,
				Yes = 0x01,
			}

			public enum ESensor
			{
				SingleSensor = 0x00,
				DoubleSensor = 0x01,
			}

			public static bool HasRadio(ushort oemVariantValue_)
			{
				oemVariantValue_ = (ushort)(oemVariantValue_ & Radio_Mask);
				oemVariantValue_ = (ushort)(oemVariantValue_ >> Radio_Shift);
				byte radioValue = (byte)(oemVariantValue_ & 0x01);
				return (radioValue > 0);
			}

			public static ERadio GetRadio(ushort oemVariantValue_)
			{
				ERadio result = ERadio.No;
				if (HasRadio(oemVariantValue_))
				{
					result = ERadio.Yes;
				}
				return result;
			}

			public static ushort SetRadio(ushort oemVariantValue_, ERadio radio_)
			{
				ushort radio = ((ushort)(((int)radio_ & 0x01)));
				oemVariantValue_ = (ushort)(oemVariantValue_ & ~Radio_Mask);
				// Adding rather than OR-ing gives the same result because the field was just
				// cleared; e.g. 0x05 with Yes gives (0x05 & ~0x08) + 0x08 = 0x0D.
				oemVariantValue_ = (ushort)(oemVariantValue_ + (ushort)((radio << Radio_Shift) & ushort.MaxValue));
				return oemVariantValue_;
			}

			public static bool HasDoubleSensor(ushort oemVariantValue_)
			{
				oemVariantValue_ = (ushort)(oemVariantValue_ & Sensor_Mask);
				oemVariantValue_ = (ushort)(oemVariantValue_ >> Sensor_Shift);
				byte sensorValue = (byte)(oemVariantValue_ & 0x01);
				return (sensorValue > 0);
			}

			public static bool HasSingleSensor(ushort oemVariantValue_)
			{
				return !HasDoubleSensor(oemVariantValue_);
			}

			public static ESensor GetSensor(ushort oemVariantCode_)
			{
				ESensor result = ESensor.SingleSensor;
				if (HasDoubleSensor(oemVariantCode_))
				{
					result = ESensor.DoubleSensor;
				}
				return result;
			}

			public static ushort SetSensor(ushort oemVariantValue_, ESensor sensor_)
			{
				ushort sensor = ((ushort)(((int)sensor_ & 0x01)));
				oemVariantValue_ = (ushort)(oemVariantValue_ & ~Sensor_Mask);
				oemVariantValue_ = (ushort)(oemVariantValue_ + (ushort)((sensor << Sensor_Shift) & ushort.MaxValue));
				return oemVariantValue_;
			}

			public static byte GetAlgorithmValue(ushort oemVariantValue_)
			{
				oemVariantValue_ = (ushort)(oemVariantValue_ & Algorithm_Mask);
				// No shift follows because Algorithm_Shift is 0.
				oemVariantValue_ = ((ushort)oemVariantValue_);
				byte algorithmValue = (byte)(oemVariantValue_ & 0x03);
				return algorithmValue;
			}

			public static EAlgorithm GetAlgorithm(ushort oemVariantValue_)
			{
				byte algorithmValue = GetAlgorithmValue(oemVariantValue_);

				// Falls back to Whe3 when no enum member has the decoded value; the first matching
				// member wins.
				EAlgorithm result = EAlgorithm.Whe3;
				foreach (EAlgorithm algorithm in EnumExtensions.GetValues<EAlgorithm>())
				{
					if (algorithmValue != (byte)algorithm)
					{
						continue;
					}

					result = algorithm;
					break;
				}
				return result;
			}

			public static ushort SetAlgorithm(ushort oemVariantValue_, EAlgorithm algorithm_)
			{
				// The enum value is masked to two bits, so only 0-3 can be written.
				ushort algorithm = ((ushort)(((int)algorithm_ & Algorithm_Mask)));
				oemVariantValue_ = (ushort)(oemVariantValue_ & ~Algorithm_Mask);
				oemVariantValue_ = (ushort)(oemVariantValue_ + (ushort)(algorithm & ushort.MaxValue));
				return oemVariantValue_;
			}
		}
		#endregion Nested
	}
}
