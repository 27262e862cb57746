/*
 * Turns user-configured data items into lists of M-Bus values for writing, with one container per
 * item and repeated RAM values collapsed. GenerateFrom drives the flow: for each writable item it
 * asks the subclass's GenerateItems for values, filters them through GetListWithoutMultipleEntries
 * and stores the result in ItemValuesContainer. DebugDumpGeneratedItems then prints those
 * containers at debug level. When no item qualifies, GenerateItems is called once with the whole
 * write set and a null item. With no write set at all it is called with three nulls, so subclasses
 * must accept both cases.
 */
using System.Collections.Generic;
using System.Linq;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Logging;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Subclasses supply only GenerateItems; filtering, duplicate removal, storing and logging all
    /// happen here.
    /// </summary>
    public abstract class DataConvertor : DataStorage
    {
        #region private fields

        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataConvertor));

        #endregion

        #region public properties

        /// <summary>
        /// GenerateFrom replaces this list on each call that has a write set. A call with a null
        /// write set leaves it untouched, so it may be null or may still hold the results of an
        /// earlier call.
        /// </summary>
        public List<ItemValuesContainer> ItemValuesContainer { get; private set; }

        #endregion

        #region private methods

        /// <summary>
        /// Device memory and the values map go straight to DataStorage; this class adds no state of
        /// its own besides the result list.
        /// </summary>
        protected DataConvertor(DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_, valuesMap_)
        {
            
        }

        /// <summary>
        /// Generates MbusValues and memory addresses from data item and its value.
        /// </summary>
        /// <param name="readItems_">Backup of read device default data.</param>
        /// <param name="resultList_">List with generated MbusValues.</param>
        /// <returns>Null: toggle DB address.</returns>
        protected abstract MbusValue GenerateItems(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_);

        /// <summary>
        /// Generates data items (database addresses) and mbus values (RAM addresses) from
        /// DataItem/Value pairs.
        /// </summary>
        /// <param name="itemsToWrite_">Data items to write (user configured values)</param>
        /// <param name="readItems_">Backup of read device default data.</param>
        public void GenerateFrom(DataItemsSet itemsToWrite_, DataItemsSet readItems_)
        {
            // The read backup is optional; without one, nothing is logged before generation.
            if (readItems_ != null)
            {
                readItems_.DumpDataToLog(_log, "Device data before write");
            }

            var count = 0;
            if (itemsToWrite_ != null)
            {
                // The capacity is only a size hint; containers are added one per writable item, or
                // a single one in the fallback below.
                ItemValuesContainer = new List<ItemValuesContainer>(itemsToWrite_.Count);

                // Items flagged IgnoreWrite produce no container. The filtered copy means count
                // below reflects only writable items.
                var items = itemsToWrite_.Items.Where(di_ => !di_.IsUIState(DataItem.EUiState.IgnoreWrite)).ToList();
                foreach (var di in items)
                {
                    var mbusValue = new List<MbusValue>(8);
                    // The subclass appends into mbusValue; its return value is not used here.
                    GenerateItems(readItems_, di, mbusValue);

                    var monValue = GetListWithoutMultipleEntries(mbusValue);
                    AddItemToList(di, monValue);
                    count++;
                }
                // This branch is also reached when itemsToWrite_ is empty or every item is
                // flagged. For example, three flagged items give count 0 and result in one
                // container with a null DataItem.
                if (count == 0)
                {
                    // no translatable data item found! might be one of:
                    //   - a new data item read directly from device (ignore write = true)
                    //   - DataItem.TranslationMode = TranslationDirect
                    //   - execute command without data item  
                    var tmp = new List<MbusValue>(itemsToWrite_.Count);
                    // The write set itself is passed as the read set, and the null item tells the
                    // subclass to work from the whole set.
                    GenerateItems(itemsToWrite_, null, tmp);

                    var monValue = GetListWithoutMultipleEntries(tmp);
                    AddItemToList(null, monValue);
                }
                // Runs only after a write set was processed; the null-set path produces nothing to
                // dump.
                DebugDumpGeneratedItems();
            }
            else
            {
                // workaround: to remove multiple db addresses of toggle db - for execute command only
                GenerateItems(null, null, null);
            }
        }

        private void AddItemToList(DataItem dataItem_, List<MbusValue> resultItems_)
        {
            var container = new ItemValuesContainer(dataItem_);
            container.MBusValues = resultItems_;

            ItemValuesContainer.Add(container);
        }

        private List<MbusValue> GetListWithoutMultipleEntries(List<MbusValue> monitorList_)
        {
            var result = monitorList_;
            // A list of zero or one entry is returned as the same instance; only longer lists are
            // copied.
            if (monitorList_.Count > 1)
            {
                result = RemoveDuplicates(monitorList_);
            }
            return result;
        }

        private List<MbusValue> RemoveDuplicates(List<MbusValue> mvList_)
        {
            var mvCount = mvList_.Count;
            var result = new List<MbusValue>(mvCount);

            // The scan is quadratic: each RAM entry searches all later entries.
            for (var i = 0; i < mvCount; i++)
            {
                var actVal = mvList_[i];
                // A RAM value is dropped when a later RAM value has the same memory name, so the
                // last occurrence wins and the order is kept. For example, [RAM "A", Telegram, RAM
                // "a"] becomes [Telegram, RAM "a"]. Non-RAM values are always kept.
                if (actVal.IsRamValue && FindRamValueWithMemName(mvList_, i + 1, actVal.MemName))
                    continue;

                result.Add(actVal);
            }
            return result;
        }

        private bool FindRamValueWithMemName(List<MbusValue> mvList_, int startIndex_, string memName_)
        {
            // RAM values without a memory name never count as duplicates, so each of them is kept.
            if (string.IsNullOrEmpty(memName_))
            {
                return false;
            }

            for (var i = startIndex_; i < mvList_.Count; i++)
            {
                var checkVal = mvList_[i];
                // Names compare ordinally and ignore case.
                if (checkVal.IsRamValue && checkVal.MemName != null && checkVal.MemName.Equals(memName_, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }


        private void DebugDumpGeneratedItems()
        {
            // Skips all string building unless debug logging is on.
            if (!_log.IsDebugEnabled)
            {
                return;
            }

            var totalLine = string.Empty.Expand(78, '-');
            _log.Debug(string.Empty);
            var header = "----- GENERATED DATAITEMS AND VALUES ";
            header = header.Expand(78, '-');
            _log.Debug(header);

            // iterate all generated items
            foreach (var itemValuesContainer in ItemValuesContainer)
            {
                var dataItem = itemValuesContainer.DataItem;
                var dataItemName = dataItem != null ? dataItem.Name : "(null)";
                var mbusValueType = string.Empty;
                var mbusValueName = string.Empty;

                // the data item name was already logged --> no double entry for logging
                var firstLog = true;
    
                // The item name is written once, just before its first non-null value. A container
                // whose values are all null, or that has none, writes no lines at all.
                foreach (var mbusValue in itemValuesContainer.MBusValues)
                {
                    if (mbusValue == null)
                        continue;

                    mbusValueType = GetMbusValueType(mbusValue);
                    mbusValueName = GetMbusValueName(mbusValue);
                    if(firstLog)
                    {
                        _log.Debug(dataItemName);
                    }
                    firstLog = false;
                    // The value type is right-aligned in 8 characters, the name is left-aligned in
                    // 35 and the value text is right-aligned in 30.
                    _log.DebugFormat("    {0,8}  {1,-35} {2,30}",
                        mbusValueType, mbusValueName, mbusValue.ToString());
                }
            }

            _log.Debug(totalLine);
            _log.Debug(string.Empty);
        }

        private string GetMbusValueType(MbusValue val_)
        {
            if (val_ == null)
            {
                return string.Empty;
            }
            return val_.IsRamValue ? "RAM" : "Telegram";
        }

        private string GetMbusValueName(MbusValue val_)
        {
            if (val_ == null)
            {
                return string.Empty;
            }
            // A null name is logged as an empty column.
            return val_.GetName() ?? string.Empty;
        }

        #endregion

    }
}
