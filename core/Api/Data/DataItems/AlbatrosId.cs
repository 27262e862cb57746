/*
 * Packs a device identifier into one 64-bit number: bits 32 to 47 hold the family code, bits 16 to
 * 31 an oem-variant word whose bits 4 to 7 are the OEM code and bits 0 to 3 the variant, and bits
 * 0 to 15 an OvVersion whose decimal digits give magic, version and revision. Instance properties
 * read and write these fields through the static Get/Set helpers, which clear a field with its
 * mask and add the shifted new value, so every write lands in Value. Value caches its parsed
 * OvVersion and drops the cache when the number changes. Validity, support, compatibility,
 * ordering, equality and string parsing are built on these fields, and derived classes hook in
 * through Clone and the virtual checks.
 */
using Taldetec.Api.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Taldetec.Api.Data.DataItems
{
    /// <summary>
    /// base class for albartosid to get rid of dependencies to QDeviceInfo
    /// </summary>
    public class AlbatrosId : IComparable, IComparable<AlbatrosId>, IEquatable<AlbatrosId>
    {
        #region consts
        // family code
        public const int IdFamilyCode = 0;
        public const int FamilyShift = 32;
        /// <summary>
        /// The cast binds before the shift, so the shift is done in 64 bits and gives
        /// 0x0000FFFF00000000, bits 32 to 47.
        /// </summary>
        public const ulong FamilyMask = (ulong)0xFFFF << FamilyShift;
        // oem variant
        public const int IdVariant = 1;
        public const int OemVariantShift = 16;
        /// <summary>
        /// 0x00000000FFFF0000, bits 16 to 31.
        /// </summary>
        public const ulong OemVariantMask = (ulong)0xFFFF << OemVariantShift;
        // oem version
        public const int IdVersion = 2;
        public const int OvVersionShift = 0;
        /// <summary>
        /// 0xFFFF, the low 16 bits; with a shift of 0 it is also reused as a plain 16-bit mask
        /// after the other fields are shifted down.
        /// </summary>
        public const ulong OvVersionMask = (ulong)0xFFFF << OvVersionShift;        
        #endregion
        #region private vars
        /// <summary>
        /// The only stored id state; every field property reads and writes through Value.
        /// </summary>
        private ulong _value;
        /// <summary>
        /// Parsed lazily from the low 16 bits of _value; null means not parsed yet, and the Value
        /// setter resets it.
        /// </summary>
        private OvVersion _ovVersion;
        #endregion
        #region general props
        /// <summary>
        /// Valid means bits 48 to 63 are zero and the family field is non-zero, e.g.
        /// 0x0000020D00010BC2 is valid while 0x0001020D00010BC2 and 0x0000000000010BC2 are not.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                var valid = true;                
                // family code or oem code (bits 48 - 63) must be 0
                var part = this.Value;
                if ((part & 0xFFFF000000000000) != 0)
                    valid = false;
                //
                // version part      
                part &= 0xFFFFFFFFFFFF;
                if (part == 0lu || this.FamilyValue == 0x0)
                   valid = false;
                return valid;
            }
        }
        /// <summary>
        /// Empty only when all 64 bits are zero, so an id with just bits 48 to 63 set is invalid
        /// but not empty.
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            {
                var id = this.Value;
                if (id == 0lu)
                    return true;
                return false;
            }
        }
        // supported families and oems
        private static IList<AlbatrosId.Variants.EOEM> _supportedOEMs = null;
        public virtual IEnumerable<AlbatrosId.Variants.EOEM> SupportedOEMs
        {
            get
            {
                if (_supportedOEMs == null)
                {
                    // The second null check inside the lock keeps a thread that waited on the lock
                    // from building the list again.
                    lock(_lockSupportedOEMs)
                    {
                        if (_supportedOEMs == null)
                        {
                            _supportedOEMs = EnumExtensions.GetValues<AlbatrosId.Variants.EOEM>();
                            // Leaves the codes 0 to 8 of EOEM; Unknown is never a supported OEM.
                            _supportedOEMs.Remove(AlbatrosId.Variants.EOEM.Unknown);
                        }
                    }
                }
                return _supportedOEMs;
            }
        }
        /// <summary>
        /// Needs all three: IsValid, a family that is a named EFamilyCode other than None or
        /// Unknown, and an OEM code in SupportedOEMs; e.g. family 0x0001 fails on the second test.
        /// </summary>
        public virtual bool IsSupported
        {
            get
            {
                if (!this.IsValid || !this.HasKnownFamilyCode() || !this.HasCompatibleOem())
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Guards the one-time build of _supportedOEMs.
        /// </summary>
        private static object _lockSupportedOEMs = new object();
        #endregion
        #region full value access
        public ulong Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Only a real change clears the cached OvVersion, so writing the same number again
                // keeps it.
                if (value != _value)
                {
                    _value = value;
                    _ovVersion = null; // reset parsed version
                }
            }
        }
        #endregion
        #region family code access
        /// <summary>
        /// Bits 32 to 47 of Value; the setter replaces just those bits, e.g. 0x020E on
        /// 0x0000020D00010BC2 gives 0x0000020E00010BC2.
        /// </summary>
        public ushort FamilyValue
        {
            get
            {
                return GetFamilyCode(this.Value);
            }
            set
            {
                if (value != this.FamilyValue)
                    this.Value = SetFamilyCode(this.Value, value);
            }
        }
        /// <summary>
        /// Maps FamilyValue onto EFamilyCode through the virtual GetKnownFamilyCode; Unknown when
        /// no member matches.
        /// </summary>
        public virtual EFamilyCode FamilyKnown
        {
            get
            {
                return GetKnownFamilyCode(this.FamilyValue);
            }
        }
        #endregion
        #region oem variant code access
        /// <summary>
        /// Bits 16 to 31 of Value; its low byte holds OEM (bits 4 to 7) and variant (bits 0 to 3),
        /// e.g. word 0x0023 gives OEM 2 and variant 3.
        /// </summary>
        public ushort OemVariantValue
        {
            get
            {
                // oem variant part
                ushort oemVariant;
                var part = this.Value & OemVariantMask;
                part = part >> OemVariantShift;
                oemVariant = (ushort)(part & OvVersionMask);
                return oemVariant;
            }
            set
            {
                if (value != this.OemVariantValue)
                    this.Value = SetOemVariantCode(this.Value, value);
            }
        }
        #endregion
        #region oem code access
        /// <summary>
        /// Bits 4 to 7 of the oem-variant word, so 0 to 15.
        /// </summary>
        public byte OemValue
        {
            get
            {
                return Variants.GetOemValue(this.OemVariantValue);
            }
            set
            {
                // Only the low nibble is kept, so 0x12 is stored as 2; SetOemCode itself does not
                // mask.
                value &= 0x0F;
                if (value != this.OemValue)
                    this.Value = SetOemCode(this.Value, value);
            }
        }
        public virtual AlbatrosId.Variants.EOEM OemKnown
        {
            get
            {
                return GetKnownOem(this.OemValue);
            }
        }
        #endregion
        #region variant code access
        /// <summary>
        /// Bits 0 to 3 of the oem-variant word.
        /// </summary>
        public byte VariantValue
        {
            get
            {
                return Variants.GetVariantValue(this.OemVariantValue);
            }
            set
            {
                // Clearing bits 4 to 7 and the byte cast leave only the low nibble, e.g. 0x1A
                // becomes 0x0A.
                var intVal = value & (~0xF0);
                value = (byte)(intVal & 0xFF);
                if (value != this.VariantValue)
                {
                    var oemVariant = this.OemVariantValue;
                    // Keeps only the OEM nibble, so bits 8 to 15 of the oem-variant word end up
                    // zero before the new variant is added.
                    oemVariant &= 0xF0;
                    oemVariant += value;
                    this.Value = SetOemVariantCode(this.Value,
                        oemVariant);
                }
            }
        }
        #endregion
        #region ov version code access
        /// <summary>
        /// Bits 0 to 15 of Value, read through the cached OvVersion.
        /// </summary>
        public ushort OvVersionValue
        {
            get
            {
                return this.OvVersion.Value;
            }
            set
            {
                if (value != this.OvVersionValue)
                    this.Value = SetOvVersion(this.Value,
                        new OvVersion(value));
            }
        }
        #endregion
        #region ov version access
        /// <summary>
        /// The setter compares by reference, so a different OvVersion object with the same number
        /// still calls SetOvVersion, but Value then stays the same and the old cached object is
        /// kept.
        /// </summary>
        public OvVersion OvVersion
        {
            get
            {
                if (_ovVersion == null)
                    _ovVersion = new OvVersion(this.Value);
                return _ovVersion;
            }
            set
            {
                if (value != this.OvVersion)
                    this.Value = SetOvVersion(this.Value,
                        value);
            }
        }
        #endregion
        #region ctors
        /// <summary>
        /// An all-zero id: empty and not valid.
        /// </summary>
        public AlbatrosId()
            : this(0lu)
        {
        }
        public AlbatrosId(ulong albatrosIdNum_)
        {
            this.Value = albatrosIdNum_;
        }
        #endregion
        #region clone methods
        /// <summary>
        /// virtual ctor
        /// </summary>
        public virtual AlbatrosId Clone()
        {
            // Derived classes override both Clone overloads so that FromString and
            // IsSupportedDevice produce their own type.
            return new AlbatrosId(this.Value);
        }
        /// <summary>
        /// virtual ctor for derived classes
        /// </summary>
        public virtual AlbatrosId Clone(ulong albatrosIdNum_)
        {
            return new AlbatrosId(albatrosIdNum_);
        }
        #endregion
        #region general methods
        /// <summary>
        /// Checks any number with this type's rules by cloning through the virtual Clone; this
        /// instance is left unchanged.
        /// </summary>
        public virtual bool IsSupportedDevice(ulong albatrosIdNum_)
        {
            var aid = this.Clone(albatrosIdNum_);
            return aid.IsSupported;
        }
        #endregion
        #region tests
        public bool IsCompatible(AlbatrosId other_,
            bool ignoreOvVersionVersion_ = true,
            bool ignoreOem_ = true,
            bool ignoreVariant_ = true)
        {
            // basics
            if (other_ == null)
                return false;
            // Only the other id must be valid; this id is not checked. Reference identity and then
            // equal numbers shortcut the field tests.
            if (!other_.IsValid)
                return false;
            // same
            if (this == other_)
                return true;
            if (this.Value == other_.Value)
                return true;
            // same family code
            if (this.FamilyValue != other_.FamilyValue)
                return false;
            // same oem variant code
            // use extra flags to narrow down the tests
            if (!ignoreOem_ && this.OemValue != other_.OemValue)
                return false;
            // With all flags at their defaults only the family and the OvVersion magic must match:
            // 0x020D.0001.07DA and 0x020D.0006.0BC2 share the family but have magic 2 against 3,
            // so they are not compatible.
            if (!ignoreVariant_ && this.VariantValue != other_.VariantValue)
                return false;
            // can still differ in ov version codes
            // test ov version codes
            return this.OvVersion.IsCompatible(other_.OvVersion, ignoreOvVersionVersion_);
        }
        public static bool IsCompatible(AlbatrosId albatrosId1_, AlbatrosId albatrosId2_,
            bool ignoreOvVersionVersion_ = true,
            bool ignoreOem_ = true,
            bool ignoreVariant_ = true)
        {
            // The == test is by reference, so two nulls count as compatible while a single null
            // does not.
            if (albatrosId1_ == albatrosId2_)
                return true;
            if (albatrosId1_ == null || albatrosId2_ == null)
                return false;
            return albatrosId1_.IsCompatible(albatrosId2_,
                ignoreOvVersionVersion_,
                ignoreOem_,
                ignoreVariant_);
        }
        /// <summary>
        /// With the base SupportedOEMs, OEM codes 0 to 8 pass and 9 to 15, which map to Unknown,
        /// fail; an invalid id always fails.
        /// </summary>
        public virtual bool HasCompatibleOem()
        {
            if (!this.IsValid)
                return false;
            // OemKnown goes through the virtual GetKnownOem, so a derived type's mapping decides.
            var knownOem = this.OemKnown;
            var result = false;
            if (knownOem != Variants.EOEM.Unknown)
            {
                // SupportedOEMs is virtual, so a derived type can change the accepted set.
                if (this.SupportedOEMs.Contains(knownOem))
                    result = true;
            }
            return result;
        }
        public static bool HasCompatibleOem(AlbatrosId albatrosId_)
        {
            if (albatrosId_ == null)
                return false;
            return albatrosId_.HasCompatibleOem();
        }
        public virtual bool IsCModeCapable()
        {
            // The base type reports false; derived types may override.
            return false;
        }
        #endregion
        #region static helpers
        #region family
        /// <summary>
        /// Members after Unknown are aliases carrying the same numbers as the primary members.
        /// </summary>
        public enum EFamilyCode
        {            
            None = 0x0000,
            Heat5 = 0x020D,
            Heat5US = 0x020F,
            Caloric5 = 0x020E,
            Caloric5p5 = 0x0211,
            ModuleWaterMO = 0x0208,
            ModuleWaterAMS = 0x0216,
            ModuleHeat = 0x020B,
            Water = 0x0214,
            Unknown = 0xffff,
            // names the module design (007) uses for the module families
            E_ALBATROS2_UC = ModuleHeat,
            E_ALBATROS2_MULTICAL_ = ModuleWaterMO,
            E_ALBATROS2_MULTICAL_POWER = ModuleWaterAMS,
            // names the heat plugin (031) uses
            HEAT = Heat5,
            HEAT_US = Heat5US,
            // names the water plugin (033) uses
            AARFWATER = Water,
            // names the module plugin (032) uses; its error code translator picks the mask of the
            // heat, AMS and MO module by water_am_s, m3_5_am_s and water_m_o
            moduleHeat = ModuleHeat,
            moduleWaterAMS = ModuleWaterAMS,
            moduleWaterMO = ModuleWaterMO,
            unknown = Unknown,
            water_am_s = ModuleHeat,
            m3_5_am_s = ModuleWaterAMS,
            water_m_o = ModuleWaterMO,
        }
        /// <summary>
        /// Masks bits 32 to 47 and shifts them down, e.g. 0x0000020D00010BC2 gives 0x020D.
        /// </summary>
        public static UInt16 GetFamilyCode(UInt64 albatrosId_)
        {
            ushort familyCode;
            var part = albatrosId_ & FamilyMask;
            part >>= FamilyShift;
            familyCode = (ushort)(part & OvVersionMask);
            return familyCode;
        }
        /// <summary>
        /// The Int64 overloads cast to UInt64 and delegate; in the default unchecked context a
        /// negative input keeps its bit pattern.
        /// </summary>
        public static UInt16 GetFamilyCode(Int64 albatrosId_)
        {
            var tmp = (ulong)albatrosId_;
            return GetFamilyCode(tmp);
        }
        /// <summary>
        /// Clears bits 32 to 47, then adds the shifted code; because the field was cleared first
        /// the add equals a bitwise OR and cannot carry into bits 48 to 63.
        /// </summary>
        public static ulong SetFamilyCode(UInt64 albatrosId_, UInt16 familyCode_)
        {
            var tmp = albatrosId_ & ~FamilyMask;
            var part = ((ulong)familyCode_) << FamilyShift;
            tmp += part;
            return tmp;
        }
        public static Int64 SetFamilyCode(Int64 albatrosId_, UInt16 familyCode_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetFamilyCode(tmp, familyCode_);
            return (Int64)tmp;
        }
        /// <summary>
        /// Unknown leaves the id unchanged, while None writes family 0.
        /// </summary>
        public static UInt64 SetFamilyCode(UInt64 albatrosId_, EFamilyCode familyCode_)
        {
            if (familyCode_ == EFamilyCode.Unknown)
                return albatrosId_;
            return SetFamilyCode(albatrosId_, (ushort)familyCode_);
        }
        public static Int64 SetFamilyCode(Int64 albatrosId_, EFamilyCode familyCode_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetFamilyCode(tmp, familyCode_);
            return (Int64)tmp;
        }
        /// <summary>
        /// Linear search by number; an alias shares its number with a primary member, so which
        /// named member comes back depends on the order GetValues yields, though the number is the
        /// same. No match, e.g. 0x0001, gives Unknown.
        /// </summary>
        protected virtual EFamilyCode GetKnownFamilyCode(UInt16 familyCode_)
        {
            // mask to basic 16 bits
            var fc = familyCode_ & 0xFFFF;
            var result = EFamilyCode.Unknown;
            foreach (var item in EnumExtensions.GetValues<EFamilyCode>())
            {
                if (fc == (int)item)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// None and Unknown count as not known, so family 0 and 0xFFFF fail just like unmatched
        /// codes.
        /// </summary>
        public bool IsKnownFamilyCode(UInt16 familyCode_)
        {
            EFamilyCode code = GetKnownFamilyCode(familyCode_);
            if (!(code == EFamilyCode.None || code == EFamilyCode.Unknown))
                return true;
            return false;
        }
        public virtual bool HasKnownFamilyCode()
        {
            return this.IsKnownFamilyCode(this.FamilyValue);
        }
        #endregion
        #region oem variant
        /// <summary>
        /// Same extraction as OemVariantValue, applied to a raw number.
        /// </summary>
        public static UInt16 GetOemVariantCode(UInt64 albatrosId_)
        {
            // oemvariant
            ushort oemVariant;
            var part = albatrosId_ & OemVariantMask;
            part >>= OemVariantShift;
            oemVariant = (ushort)(part & OvVersionMask);
            return oemVariant;
        }
        public static UInt16 GetOemVariantCode(Int64 albatrosId_)
        {
            var tmp = (ulong)albatrosId_;
            return GetOemVariantCode(tmp);
        }
        /// <summary>
        /// Replaces bits 16 to 31; the add cannot carry because the field was cleared first.
        /// </summary>
        public static ulong SetOemVariantCode(UInt64 albatrosId_, UInt16 oemVariantCode_)
        {
            var tmp = albatrosId_ & ~OemVariantMask;
            var part = ((ulong)oemVariantCode_) << OemVariantShift;
            tmp += part;
            return tmp;
        }
        public static Int64 SetOemVariantCode(Int64 albatrosId_, UInt16 oemVariantCode_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetOemVariantCode(tmp, oemVariantCode_);
            return (Int64)tmp;
        }
        #endregion
        #region oem code
        public static byte GetOemCode(UInt64 albatrosId_)
        {
            var variantVal = GetOemVariantCode(albatrosId_);
            return Variants.GetOemValue(variantVal);
        }
        public static byte GetOemCode(Int64 albatrosId_)
        {
            var tmp = (ulong)albatrosId_;
            return GetOemCode(tmp);
        }
        /// <summary>
        /// Clears bits 4 to 7 of the oem-variant word and adds the code shifted by 4; callers must
        /// pass 0 to 15, since e.g. 0x12 would add 0x120 and reach bit 8 of the word.
        /// </summary>
        public static ulong SetOemCode(UInt64 albatrosId_, byte oemCode_)
        {
            int tmp = GetOemVariantCode(albatrosId_);
            tmp &= ~0xF0;
            tmp += ((oemCode_ << 4) & 0xffff);
            return SetOemVariantCode(albatrosId_, (ushort)tmp);
        }
        public static Int64 SetOemCode(Int64 albatrosId_, byte oemCode_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetOemCode(tmp, oemCode_);
            return (Int64)tmp;
        }
        /// <summary>
        /// Unknown leaves the id unchanged; any other member is written by its number.
        /// </summary>
        public static ulong SetOemCode(UInt64 albatrosId_, AlbatrosId.Variants.EOEM oem_)
        {
            if (oem_ == AlbatrosId.Variants.EOEM.Unknown)
                return albatrosId_;
            return SetOemCode(albatrosId_, Convert.ToByte(oem_));
        }
        public static Int64 SetOemCode(Int64 albatrosId_, AlbatrosId.Variants.EOEM oem_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetOemCode(tmp, oem_);
            return (Int64)tmp;
        }
        /// <summary>
        /// Linear search over EOEM by number; codes without a member give Unknown.
        /// </summary>
        public virtual AlbatrosId.Variants.EOEM GetKnownOem(byte oemCode_)
        {
            // mask to basic 8 bits
            var oc = oemCode_ & 0xFF;
            var result = AlbatrosId.Variants.EOEM.Unknown;
            foreach (var item in EnumExtensions.GetValues<Variants.EOEM>())
            {
                if (oc == (int)item)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Only the low byte of the int is used, e.g. 0x105 is looked up as 5.
        /// </summary>
        public AlbatrosId.Variants.EOEM GetKnownOem(int oemCode_)
        {
            var code = (byte)(oemCode_ & 0xFF);
            return GetKnownOem(code);
        }
        public bool IsKnownOem(byte oemCode_)
        {
            Variants.EOEM oem = GetKnownOem(oemCode_);
            if (oem != Variants.EOEM.Unknown)
                return true;
            return false;
        }
        public bool IsKnownOem(int oemCode_)
        {
            Variants.EOEM oem = GetKnownOem(oemCode_);
            if (oem != Variants.EOEM.Unknown)
                return true;
            return false;
        }
        #endregion
        #region ov version
        /// <summary>
        /// OvVersionShift is 0, so the shift does nothing and the low 16 bits are taken as they
        /// are.
        /// </summary>
        public static OvVersion GetOvVersion(UInt64 albatrosId_)
        {
            // ov ov version
            ushort ovVersion;
            var part = albatrosId_ & OvVersionMask;
            part = part << OvVersionShift;
            ovVersion = (ushort)(part & OvVersionMask);
            return new OvVersion(ovVersion);
        }
        public static OvVersion GetOvVersion(Int64 albatrosId_)
        {
            var tmp = (ulong)albatrosId_;
            return GetOvVersion(tmp);
        }
        /// <summary>
        /// Replaces bits 0 to 15 with ovVersion_.Value, which is at most 16 bits, so the add stays
        /// inside the field; ovVersion_ must not be null.
        /// </summary>
        public static ulong SetOvVersion(UInt64 albatrosId_, OvVersion ovVersion_)
        {
            var tmp = albatrosId_ & ~OvVersionMask;
            var part = ((ulong)ovVersion_.Value);
            tmp += part;
            return tmp;
        }
        public static Int64 SetOvVersion(Int64 albatrosId_, OvVersion ovVersion_)
        {
            var tmp = (ulong)albatrosId_;
            tmp = SetOvVersion(tmp, ovVersion_);
            return (Int64)tmp;
        }
        #endregion
        #endregion
        #region check
        /// <summary>
        /// Hook for type-specific checks; the base always passes with Errors.None, and the
        /// System.Enum out parameter lets an override report a value of any enum type.
        /// </summary>
        public virtual bool DoFurtherChecks(out System.Enum errEnum_)
        {
            // no checks with base class
            errEnum_ = AlbatrosId.Errors.None;
            return true;
        }
        #endregion
        #region string conversion
        /// <summary>
        /// Decimal fields padded to four digits, e.g. family 0x020D, word 1 and version 3010 give
        /// "0525.0001.3010"; bits 48 to 63 are not shown, and FromString reads this form back.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0:0000}.{1:0000}.{2:0000}",
                this.FamilyValue, this.OemVariantValue, this.OvVersionValue);
        }
        /// <summary>
        /// Same fields in hex, e.g. 0x020D.0001.0BC2; FromString rejects this form because it reads
        /// parts as decimal.
        /// </summary>
        public virtual string ToHexString()
        {
            return String.Format("0x{0:X4}.{1:X4}.{2:X4}",
                this.FamilyValue, this.OemVariantValue, this.OvVersionValue);
        }
        /// <summary>
        /// albatrosId_ is only the prototype whose Clone builds the result, so passing a derived
        /// instance yields that derived type.
        /// </summary>
        public static AlbatrosId FromString(string albatrosStr_, AlbatrosId albatrosId_ = null)
        {
            // initial
            if (String.IsNullOrEmpty(albatrosStr_))
                return null;
            // A plain AlbatrosId serves as prototype when none is given.
            if (albatrosId_ == null)
                albatrosId_ = new AlbatrosId();
            // trim
            albatrosStr_ = albatrosStr_.Trim();
            // setup          
            AlbatrosId aid = null;
            // check for full value
            var full = albatrosStr_.Split('.');
            ushort val;
            // One part is the full 64-bit number; zero or unparsable text gives null.
            if (full.Length == 1)
            {
                UInt64 val2;
                if (!UInt64.TryParse(albatrosStr_, out val2) || val2 == 0)
                    return null;
                // Validity is not checked, so a number with bits 48 to 63 set is returned as an
                // invalid id.
                aid = albatrosId_.Clone(val2);
            }
            // check for parts
            else if (full.Length == 3)
            {
                // full value is evaluated
                aid = albatrosId_.Clone(0);
                // Each part is a decimal 16-bit field in the order family, oem-variant word, ov
                // version; a part that fails to parse ends the loop with null, and any count other
                // than one or three parts also gives null. Unlike the one-part form, "0.0.0"
                // yields an id with Value 0.
                for (var i = 0; i < full.Length; ++i)
                {
                    var valStr = full[i].Trim();
                    if (!UInt16.TryParse(valStr, out val))
                    {
                        aid = null;
                        break;
                    }
                    switch (i)
                    {
                        case 0:
                            aid.FamilyValue = val;
                            break;
                        case 1:
                            aid.OemVariantValue = val;
                            break;
                        default:
                            aid.OvVersionValue = val;
                            break;
                    }
                }
            }
            else
                return null;
            return aid;
        }
        #endregion
        #region comparisons
        /// <summary>
        /// Orders by family, OEM code, the whole oem-variant word, then the OvVersion digit groups,
        /// which for a 16-bit number order the same way as the number itself. When all these match
        /// only bits 48 to 63 can differ, and the last step orders by them. A null other sorts
        /// below this id.
        /// </summary>
        public int CompareTo(AlbatrosId other_)
        {
            if (other_ == null)
                return 1; // we are the greater one
            // Reference identity only; equal numbers in separate objects reach 0 through the field
            // steps.
            if (this == other_)
                return 0;
            // evaluate step by step
            // compare family code
            var cmp = this.FamilyValue.CompareTo(other_.FamilyValue);
            if (cmp == 0)
                cmp = this.OemValue.CompareTo(other_.OemValue);
            // The whole word repeats the OEM nibble but also separates ids that differ in variant
            // or in bits 8 to 15 of the word.
            if (cmp == 0)
                cmp = this.OemVariantValue.CompareTo(other_.OemVariantValue);
            if (cmp == 0)
                cmp = this.OvVersion.Magic.CompareTo(other_.OvVersion.Magic);
            if (cmp == 0)
                cmp = this.OvVersion.Version.CompareTo(other_.OvVersion.Version);
            if (cmp == 0)
                cmp = this.OvVersion.Revision.CompareTo(other_.OvVersion.Revision);
            if (cmp == 0)
                cmp = this.Value.CompareTo(other_.Value);
            return cmp;
        }
        /// <summary>
        /// An object that is not an AlbatrosId becomes null and so compares as smaller.
        /// </summary>
        public int CompareTo(object other_)
        {
            return CompareTo(other_ as AlbatrosId);
        }
        /// <summary>
        /// Equal exactly when Value is equal, which matches GetHashCode.
        /// </summary>
        public bool Equals(AlbatrosId other_)
        {
            return this.CompareTo(other_) == 0;
        }
        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }
        /// <summary>
        /// Splits the low byte of the oem-variant word into OEM (high nibble) and variant (low
        /// nibble).
        /// </summary>
        public static class Variants
        {
            #region oem variant
            // predef oem codes
            public const byte OEM_Mask = 0xF0;
            public const byte OEM_Shift = 4;
            // predef device version standards
            public enum EOEM
            {
                Bravovo = 0x0,
                BravovoReserved = 0x1,
                Siemens = 0x2,
                Honeywell2 = 0x3,
                Evdetia = 0x4,
                Honeywell = 0x5,
                IxsaFen = 0x6,
                Telvoto = 0x7,
                TORLANO = 0x8,
                Unknown = 0xff
            }
            public static byte GetOemValue(UInt16 oemVariantValue_)
            {
                oemVariantValue_ &= OEM_Mask;
                oemVariantValue_ >>= OEM_Shift;
                var val = (byte)(oemVariantValue_ & 0x0F);
                return val;
            }
            public static byte GetVariantValue(UInt16 oemVariantValue_)
            {
                // ~OEM_Mask clears bits 4 to 7 and the byte cast drops bits 8 to 15, leaving bits
                // 0 to 3.
                var vVal = (byte)(oemVariantValue_ & (~OEM_Mask));
                return vVal;
            }

            #endregion

            #region heat variants
            /// <summary>
            /// Variant codes of the heat family (031): BASIC 0x0001 as in 0x020D.0001.07DA, the
            /// communication variants 0x0006 and 0x0007 as in 0x020D.0006.0BC2.
            /// </summary>
            public enum HEAT
            {
                BASIC = 1,
                COM = 6,
                COM_IMP = 7,
            }

            /// <summary>
            /// Magic of the heat version (OvVersion.Magic): 3 marks the communication revision,
            /// e.g. version 3010 = 0x0BC2.
            /// </summary>
            public enum HEAT_Revision
            {
                COMMUNICATION = 3,
            }
            #endregion
        }


        #endregion
        /// <summary>
        /// equality
        /// </summary>
        public class EqualityComparer : IEqualityComparer<AlbatrosId>
        {
            /// <summary>
            /// Two nulls are equal and a single null is not; otherwise ids are equal when their
            /// Values are.
            /// </summary>
            public bool Equals(AlbatrosId aid1_, AlbatrosId aid2_)
            {
                if (aid1_ == aid2_)
                    return true;
                if (aid1_ == null || aid2_ == null)
                    return false;
                return aid1_.Equals(aid2_);

            }

            public int GetHashCode(AlbatrosId aid_)
            {
                // Hash of Value, consistent with Equals.
                return aid_.GetHashCode();
            }
        }
        /// <summary>
        /// The only value the base DoFurtherChecks reports.
        /// </summary>
        private enum Errors
        {
            None = 0,
        }
    }
}
