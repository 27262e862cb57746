/*
 * Drives the sorted M-Bus write sequence for water devices. It delegates the initialization step
 * to an injected IWriteInitWater object. Before initializing, it narrows the incoming convertor to
 * the water parameter-data convertor. Whatever convertor the init object returns is stored both in
 * the manager and in the caller's reference. SetupItemsToWrite is empty because item selection
 * happens in the write action.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.water.Transformers;
using Taldetec.Plugins.Device.water.WriteConvertors;
using Taldetec.Plugins.Device.Write;

namespace Taldetec.Plugins.Device.water.Write
{
    /// <summary>
    /// WriteManagerWater
    /// </summary>
    public class WriteManagerWater : WriteManagerSorted
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and used only by InitializeWrite.
        /// </summary>
        private readonly IWriteInitWater _writeInitWater;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// WriteManagerWater
        /// </summary>
        /// <param name="writeMBus_"></param>
        /// <param name="writeInitWater_"></param>
        public WriteManagerWater(
            IWriteMBus writeMBus_,
            IWriteInitWater writeInitWater_) : base(writeMBus_, new AlbatrosIdWater())
        {
            _writeInitWater = writeInitWater_;
        }

        #endregion Constructor

        #region Private
        /// <summary>
        /// InitializeWrite
        /// </summary>
        /// <param name="dataConvertor_"></param>
        /// <param name="answer_"></param>
        /// <returns></returns>
        protected override bool InitializeWrite(ref DataConvertorSecurity dataConvertor_, ref Condition answer_)
        {
            // If the incoming convertor is any other type, the `as` cast makes dc null, and the
            // init object receives null.
            DataConvertorWaterWriteBase dc = (dataConvertor_ as water.WriteConvertors.DataConvertorWaterWriteParamData);
            bool res = _writeInitWater.InitializeWrite(ref dc, ref answer_);
            // The init object may replace dc, so both the manager's DataConvertor and the caller's
            // reference are updated to the same instance.
            DataConvertor = dc;
            dataConvertor_ = dc;
            return res;
        }

        #endregion Private
        #region Implementation of IWriteMBusTransmitted

        /// <summary>
        /// SetupItemsToWrite
        /// </summary>
        /// <returns></returns>
        public override void SetupItemsToWrite()
        {
            //all is done in write action
        }

        #endregion Implementation of IWriteMBusTransmitted
    }
}
