/*
 * Gives the shared name-mapping base the water meter's memory variable names, so base logic can
 * find values such as current and last-month volume, leakage counter and threshold, IrDA credit
 * and medium. The water device has no device-setup variable, and two counts are fixed at 4.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.water.Memory
{
    public class NameMapperWater : NameMapperBase
    {
        protected override string NameOldArtNumber
        {
            get { return "R_GER_ASN"; }
        }

        protected override string NameLastCutoffValue
        {
            get { return "R_ud32LastCutOffValueVolume"; }
        }

        /// <summary>
        /// Null means the water allocation names no device-setup variable.
        /// </summary>
        protected override string NameDeviceSetup
        {
            get { return (null); }
        }

        protected override string NameIrDACommCredit
        {
            get { return "R_ui32IrdaCommunicationCredit"; }
        }        

        protected override string NameMedium
        {
            get { return "R_ui8MediumWater"; }
        }

        /// <summary>
        /// This is a fixed count rather than a variable name, and it applies to every water device
        /// this mapper serves.
        /// </summary>
        public override ushort NumWbDayCount
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// This is also fixed at 4, the same as NumWbDayCount.
        /// </summary>
        public override ushort NumWbSaisonsLeft
        {
            get
            {
                return 4;
            }
        }

        protected override string NameCurrentConsumptionValue
        {
            get { return "R_ud32CurrentVolume"; }
        }

        protected override string NameDRB
        {
            get { return "R_ui8DRBusedVolume"; }
        }

        protected override string NameLastMonthConsumptionValue
        {
            get { return "R_ud32LastMonthValueWater01"; }
        }

        protected override string NameProofTotalNumber
        {
            get { return "R_u16_checksum_statistic"; }
        }

        protected override string NameLeakageThreshold
        {
            get { return "R_ui16LeakageHorThreshold"; }
        }

        protected override string NameLeakageCounter
        {
            get { return "R_ui16LeakageHorCounter"; }
        }

        /// <summary>
        /// DeviceMemoryWater builds this mapper with itself as devMemory_, so the base resolves
        /// these names against the water memory.
        /// </summary>
        public NameMapperWater(Taldetec.Plugins.Device.Memory.DeviceMemory devMemory_)
            : base(devMemory_)
        {
        }     
    }
}
