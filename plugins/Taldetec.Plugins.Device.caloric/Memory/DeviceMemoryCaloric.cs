/*
 * Describes device memory for the caloric devices. The constructor records which memory-allocation
 * type serves each of three device ids, and it installs a name mapper that supplies
 * device-specific variable names. GetMaxValue gives a variable's upper limit by looking up its
 * allocation description.
 */
using System;

using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Device.Memory;



namespace Taldetec.Plugins.Device.caloric.Memory
{
    public sealed class DeviceMemoryCaloric : DeviceMemoryS<DeviceMemoryCaloric>
    {
        private DeviceMemoryCaloric() //Constructor
        {
            // Each device id is paired with the memory-allocation type used for that device.
            MemMappings.Add(new AlbatrosIdCaloric(0x20E000E000AUL), typeof(Caloric5MemoryAllocationV3));
            MemMappings.Add(new AlbatrosIdCaloric(0x2110000000AUL), typeof(Caloric5p5MemoryAllocationV1));
            MemMappings.Add(new AlbatrosIdCaloric(0x211000E03E8UL), typeof(Caloric5p5MSPMemoryAllocation));
            base.NameMapper = new NameMapperCaloric(this);
        }

        protected override uint GetMaxValue(string varName_)
        {
            // The maximum is 0 without a loaded allocation, for an unknown variable, and for any
            // field id other than the one below.
            if (MemoryAllocation == null)
                return 0;

            uint retVal = 0;
            MemoryAllocatorDescription md = MemoryAllocation.Get(varName_);
            if (md != null)
            {

                switch (md.DataFieldId)
                {
                    // This data field is the only one that gets a limit: the statistics maximum of
                    // 999999, the largest six-digit decimal value.
                    case 0x100000C0:
                        retVal = MaxStatisticsValue;
                        break;
                }
            }
            return retVal;
        }
        public override uint MaxStatisticsValue
        {
            get
            {
                return 999999;
            }
        }
    }

    public class NameMapperCaloric : NameMapperBase
    {
        /// <summary>
        /// Each override supplies this device's variable name for the named quantity; for example,
        /// R_wChecksum serves as the proof total number.
        /// </summary>
        protected override string NameIrDACommCredit
        {
            get { return "R_wIrdaCommunicationCredit"; }
        }

        protected override string NameRfInstallationDate {
            get { return "R_wInstallationDate"; }
        }

        protected override string NameRfInstallationTime
        {
            get { return "R_wInstallationTime"; }
        }

        protected override string NameLastMonthEndDate
        {
            get { return "R_wDateOfLastMonthEnd"; }
        }

        protected override string NameProofTotalNumber
        {
            get { return "R_wChecksum"; }
        }

        public NameMapperCaloric(Taldetec.Plugins.Device.Memory.DeviceMemory devMemory_) : base(devMemory_)
        {

        }
    }
}
