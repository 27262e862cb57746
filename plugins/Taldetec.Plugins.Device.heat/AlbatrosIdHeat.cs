/*
 * Interprets a numeric device identifier for the heat plugin. The value held by the base class is
 * sorted into the two heat family codes and into variants such as basic, communication and
 * communication with impulse input. IsSupported combines validity, family and OEM compatibility.
 * The supported OEM list is loaded once per process from the OEM data singleton, using the heat
 * plugin id, and is then shared by all instances through a lock-guarded static field. Both Clone
 * overloads return heat-typed instances, so copies keep this classification.
 */
using System.Collections.Generic;
using Taldetec.Api.Common;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Plugins;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Presentation;

namespace Taldetec.Plugins.Device.heat
{
    public sealed class AlbatrosIdHeat : AlbatrosId
    {
        public AlbatrosIdHeat()
            : this(0)
        { }

        public AlbatrosIdHeat(AlbatrosId albatrosId_)
        {
            Value = albatrosId_.Value;
        }

        public AlbatrosIdHeat(ulong albatrosIdNum_)
        {
            Value = albatrosIdNum_;
        }

        #region (public) properties

        /// <summary>
        /// Lazily loads the OEM list shared by all instances. The second null check inside the lock
        /// makes only the first thread that enters load it; threads that were waiting reuse that
        /// result.
        /// </summary>
        public override IEnumerable<Variants.EOEM> SupportedOEMs
        {
            get
            {
                // Double-Checked-Locking
                if (_supportedOEMs == null)
                {
                    lock (_lockSupportedOEMs)
                    {
                        if (_supportedOEMs == null)
                        {
                            _supportedOEMs = Api.Singleton<Presentation.Oem.OemData>.Inst.GetSupportedAlbatrosIdOEMs((int)EPluginId.HEAT);
                        }
                    }
                }

                return _supportedOEMs;
            }
        }

        public override AlbatrosId Clone()
        {
            // Copies only the numeric Value; every derived property is recomputed from it.
            return new AlbatrosIdHeat(Value);
        }

        public override AlbatrosId Clone(ulong albatrosIdNum_)
        {
            return new AlbatrosIdHeat(albatrosIdNum_);
        }

        #endregion (public) properties

        #region (public) methods

        private static bool IsHeat(EFamilyCode familyKnown_)
        {
            // Either family counts as heat, so a HEAT_US identifier also passes.
            return familyKnown_ == EFamilyCode.HEAT || familyKnown_ == EFamilyCode.HEAT_US;
        }

        public bool IsHeat()
        {
            return IsHeat(FamilyKnown);
        }

        public bool IsHeatBasic()
        {
            byte variant = VariantValue;
            // Requires the plain HEAT family, so a HEAT_US identifier is never basic even if its
            // variant byte matches.
            return FamilyKnown == EFamilyCode.HEAT && variant == (byte)Variants.HEAT.BASIC;
        }

        public bool IsHeatUS()
        {
            return FamilyKnown == EFamilyCode.HEAT_US;
        }

        public bool IsHeatCom()
        {
            byte variant = VariantValue;
            // All three conditions must hold: family HEAT, revision magic equal to COMMUNICATION,
            // and variant COM or COM_IMP. HEAT_US identifiers therefore never count as
            // communication devices.
            return (FamilyKnown == EFamilyCode.HEAT) &&
                   (OvVersion.Magic == (byte)Variants.HEAT_Revision.COMMUNICATION) &&
                   ((variant == (byte)Variants.HEAT.COM) || (variant == (byte)Variants.HEAT.COM_IMP));
        }

        public bool IsHeatComWithoutImp()
        {
            byte variant = VariantValue;
            // IsHeatCom already accepts both COM and COM_IMP, so this extra variant test splits
            // off the variant without impulse input.
            return IsHeatCom() && (variant == (byte)Variants.HEAT.COM);
        }

        public bool IsHeatComImp()
        {
            byte variant = VariantValue;
            return IsHeatCom() && (variant == (byte)Variants.HEAT.COM_IMP);
        }
        #endregion

        #region (protected) methods from AlbatrosId

        protected override EFamilyCode GetKnownFamilyCode(ushort familyCode_)
        {
            // Masking a ushort with 0xFFFF leaves it unchanged; the result is widened to int for
            // comparison with the enum values.
            int value = familyCode_ & 0xFFFF;

            // Any family code other than the two heat codes comes back as this 0xFFFF value, so
            // callers see it as non-heat.
            EFamilyCode familyCodeKnown = (EFamilyCode)0xFFFF;
            if (value == (int)EFamilyCode.HEAT)
            {
                familyCodeKnown = EFamilyCode.HEAT;
            }
            else if (value == (int)EFamilyCode.HEAT_US)
            {
                familyCodeKnown = EFamilyCode.HEAT_US;
            }
            return familyCodeKnown;
        }
        #endregion (protected) methods from AlbatrosId

        #region (public) properties from AlbatrosId

        public override bool IsSupported
        {
            get
            {
                // Because of short-circuit evaluation, HasCompatibleOem runs only for valid
                // identifiers of a heat family.
                if (!IsValid || !IsHeat() || !HasCompatibleOem())
                {
                    return false;
                }

                return true;
            }
        }

        public override bool IsCModeCapable()
        {
            // Only the communication variants report C-mode capability.
            return IsHeatCom();
        }

        public override EFamilyCode FamilyKnown
        {
            get
            {
                // Recomputed from FamilyValue on every read, so it follows later changes to Value.
                return GetKnownFamilyCode(FamilyValue);
            }
        }
        #endregion (public) properties from AlbatrosId

        #region (private) fields

        /// <summary>
        /// Static, so one list serves every instance; null means it has not been loaded yet.
        /// </summary>
        private static IEnumerable<Variants.EOEM> _supportedOEMs = null;
        private static object _lockSupportedOEMs = new object();
        #endregion (private) fields
    }
}
