/*
 * Maps three module identifiers to their memory allocation types and reports an upper limit for
 * values of one statistics data field. The queues below get this object through
 * DeviceMemoryS<DeviceMemoryModule>.GetInst() and attach it to their steps as DeviceMemory.
 */
using System;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
    public sealed class DeviceMemoryModule : DeviceMemoryS<DeviceMemoryModule>
    {
        #region Fields
        #endregion

        #region ClassLifecycle

        private DeviceMemoryModule() : base()
        {
            // Each entry pairs an AlbatrosIdModule identifier with the allocation type registered
            // for it.
            base.MemMappings.Add(new AlbatrosIdModule(2246267962354UL), typeof(ModuleHeatMemoryAllocationBuild354));
            base.MemMappings.Add(new AlbatrosIdModule(2293512601610UL), typeof(ModuleWaterAMSMemoryAllocation));
            base.MemMappings.Add(new AlbatrosIdModule(2233383126002UL), typeof(ModuleWaterMOMemoryAllocationV238));
        }
        #endregion

        #region Public interface
        /// <summary>
        /// Returns MaxStatisticsValue only when the named variable exists in the current allocation
        /// and its DataFieldId is Statistics1707. A missing allocation, an unknown name or any
        /// other field all give 0.
        /// </summary>
        protected override uint GetMaxValue(string varName_)
        {
            if (base.MemoryAllocation == null)
            {
                return 0;
            }
            uint result = 0;
            Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription md = base.MemoryAllocation.Get(varName_);
            if (md != null)
            {
                if (md.DataFieldId == (int)EDataItem.Statistics1707)
                {
                    result = this.MaxStatisticsValue;
                }
            }
            return result;
        }

        #endregion

        #region Private interface
        #endregion

        #region Overriden properties

        public override uint MaxStatisticsValue
        {
            get { return 99999999; }
        }
        #endregion
    }
}
