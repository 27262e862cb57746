/*
 * Clear-errors write action: runs the shared write flow under EAction.DeviceClearErrors and
 * supplies DataConvertorCaloricWriteClearErrors as its convertor.
 */
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.WriteConvertors;
using Taldetec.Plugins.Device.Interaction;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    /// <summary>
    /// WriteClearErrors
    /// </summary>
    internal class DeviceCaloricWriteClearErrors : DeviceCaloricWriteBase
    {
        public DeviceCaloricWriteClearErrors(InteractionData interaction_) : base(EAction.DeviceClearErrors, interaction_)
        {
        }
        /// <summary>
        /// A new convertor is built for each write from the current DevMemory, the value map and
        /// the computed credentials.
        /// </summary>
        protected override DataConvertorCaloricWriteBase GetDataConvertor(int devUserName_, int devUserPassword_)
        {            
            return new DataConvertorCaloricWriteClearErrors(DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
        }
    }
}
