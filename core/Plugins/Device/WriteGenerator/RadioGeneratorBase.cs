/*
 * Base for generators that turn a data item into M-Bus values. GenerateFromItem checks its input,
 * then points the shared DataStorage's MonitorList at the caller's result list while the
 * subclass's DoGenerate runs, and clears it afterwards.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Radio;

namespace Taldetec.Plugins.Device.WriteGenerator
{
    public abstract class RadioGeneratorBase
    {
        public WalkbyLocks WalkByLocks { get; set; }

        protected DataStorage _dataStorage;
        protected IRadioStuff _radioStuffAccess;

        protected RadioGeneratorBase(DataStorage dataStorage_, IRadioStuff radioStuffAccess_)
        {
            _dataStorage = dataStorage_;
            _radioStuffAccess = radioStuffAccess_;
            // Each generator starts with its own lock object, and the setter lets it be replaced.
            WalkByLocks = new WalkbyLocks();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null item or device set, and also when the item's
        /// parent is not a DataItemsSet; the return value and mbusValue_ come from DoGenerate.
        /// </summary>
        public bool GenerateFromItem(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
        {
            mbusValue_ = null;
            if (dataItemIn_ == null)
            {
                throw new System.ArgumentNullException("dataItemIn_");
            }

            if (deviceItems_ == null)
            {
                throw new System.ArgumentNullException("deviceItems_");
            }
            
            var parentSet = dataItemIn_.Parent as DataItemsSet;
            if(parentSet == null)
            {
                throw new System.ArgumentNullException("dataItemIn_", "itemsForWrite");
            }

            // MonitorList is set only around the DoGenerate call and is reset to null afterwards.
            _dataStorage.MonitorList = resultList_;
            var bRes = DoGenerate(deviceItems_, dataItemIn_, resultList_, ref mbusValue_);
            _dataStorage.MonitorList = null;

            return bRes;
        }

        public void SetWalkByWriteLock(bool bEnable_)
        {
            WalkByLocks.SetWalkByWriteLock(bEnable_);
        }

        protected abstract bool DoGenerate(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, ref MbusValue mbusValue_);
    }
}
