/*
 * Holds the data sets and id-keyed maps shared by a verify run, and collects the run's result
 * items and error texts. CreateMaps builds the three maps from ReadData, WrittenData and the
 * optional GuiWriteData. The lookup methods use the maps directly, so they throw before CreateMaps
 * and after TearDown, which clears and nulls the maps. AddWrittenItemsFromChannelsToReadMap
 * extends the read map with channel items that exist only in the GUI data. AddToResult puts items,
 * and the owners of bit items, into ResultList while keeping owners unique. Initialize resets the
 * error list and BitsOwner between runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    public class WorkLists
    {
        public DataItemsSet ResultList { get; set; }
        /// <summary>
        /// When true, AddToResult returns at once and ResultList stays unchanged.
        /// </summary>
        public bool SupressAddingToResultList { get; set; }
        public List<string> VerifyErrors { get; set; }

        private DataItemsSet _readData;
        public DataItemsSet ReadData
        {
            get { return _readData; }
            set
            {
                _readData = value;
                // The copy happens only if ResultList is already set and has no dependencies, so
                // ResultList has to be assigned before ReadData for it to take effect.
                CopyDependenciesFromReadDataToResult();
            }
        }

        public DataItemsSet WrittenData { get; set; }
        public DataItemsSet GuiWriteData { get; set; }
 
        public Dictionary<EDataItem, DataItem> ReadDataMap { get; set; } 
        public Dictionary<EDataItem, DataItem> WrittenDataMap { get; set; } 
        public Dictionary<EDataItem, DataItem> GuiWriteDataMap { get; set; }

        /// <summary>
        /// Owner items that AddToResult put into the result on behalf of one of their bits, keyed
        /// by owner id; an item whose own id is a key here is not added again at the end of
        /// AddToResult.
        /// </summary>
        public Dictionary<EDataItem, DataItemValueBase> BitsOwner { get; set; }

        public WorkLists()
        {
            BitsOwner = new Dictionary<EDataItem, DataItemValueBase>();
            VerifyErrors = new List<string>();
            SupressAddingToResultList = false;
        }

        public void Initialize()
        {
            // A new list rather than Clear, so a list taken from VerifyErrors earlier keeps its
            // contents.
            VerifyErrors = new List<string>();
            BitsOwner.Clear();
        }

        public void TearDown()
        {
            RemoveMaps();
        }

        public void AddWrittenItemsFromChannelsToReadMap()
        {
            if (WrittenDataMap == null) return;

            foreach (var kvp in WrittenDataMap)
            {
                // The key may be redirected by attributes, so the id checked below can differ from
                // the written item's id.
                EDataItem dataItemId = ObtainIdToCompareWith(kvp);
                CopyIfItemFromChannel(dataItemId);
            }
        }

        private void CopyIfItemFromChannel(EDataItem dataItemId_)
        {
            if (DoesIdExistOnlyInGuiDataAndNotInReadMap(dataItemId_))
            {
                AddItemFromChannelToReadDataMap(dataItemId_);
            }
        }

        private bool DoesIdExistOnlyInGuiDataAndNotInReadMap(EDataItem dataItemId_)
        {
            // True for ids present in the GUI data but missing from the read map.
            var isOnlyItemFromChannel = !IsInReadMap(dataItemId_) && IsInGuiMap(dataItemId_);

            return isOnlyItemFromChannel;
        }

        private void AddItemFromChannelToReadDataMap(EDataItem dataItemId_)
        {
            // The GUI map indexer cannot fail here because IsInGuiMap was checked, and Add cannot
            // hit a duplicate because IsInReadMap was false; a null compare item leaves the map
            // unchanged.
            DataItem itemToCompare = ReadData.GetCompareItemFromChannel(GuiWriteDataMap[dataItemId_], dataItemId_);

            if (itemToCompare != null)
            {
                ReadDataMap.Add(dataItemId_, itemToCompare);
            }
        }

        public bool IsSomethingToVerifyHere()
        {
            return ReadData != null &&
                    WrittenData != null;
        }

        /// <summary>
        /// TypeDescriptor also sees attributes added at run time. CompareWith replaces the key
        /// first; RelatedTo is used only when the current id is not in the read map. Example: key A
        /// with CompareWith B and RelatedTo C gives B if the read map has B, and otherwise C.
        /// </summary>
        public EDataItem ObtainIdToCompareWith(KeyValuePair<EDataItem, DataItem> kvp_)
        {
            EDataItem eDataItem = kvp_.Key;

            var writtenDataItem = kvp_.Value;
            var attribs = TypeDescriptor.GetAttributes(writtenDataItem);

            var attribute = attribs[typeof(CompareWithAttribute)] as CompareWithAttribute;
            if (attribute != null)
            {
                eDataItem = attribute.ID;
            }

            var attribute3 = attribs[typeof(RelatedToAttribute)] as RelatedToAttribute;
            if (attribute3 != null)
            {
                // Needs ReadDataMap to exist whenever a RelatedTo attribute is present.
                if (!ReadDataMap.ContainsKey(eDataItem))
                {
                    eDataItem = attribute3.ID;
                }
            }
            return eDataItem;
        }

        private void CopyDependenciesFromReadDataToResult()
        {
            if(_readData != null && ResultList != null && ResultList.DataItemDependencies == null)
            {
                ResultList.DataItemDependencies = new DataItemDependencies(_readData.DataItemDependencies);
            }
        }

        public void CreateMaps()
        {
            CreateReadDataMap();
            CreateWrittenDataMap();
            CreateGuiWriteDataMap();
        }

        private void CreateReadDataMap()
        {
            ReadDataMap = new Dictionary<EDataItem, DataItem>();

            // Items with the same id overwrite each other, and the last one in the set is kept.
            foreach (DataItem item in ReadData.Items)
            {
                ReadDataMap[item.Id] = item;
            }
        }

        private void CreateWrittenDataMap()
        {
            WrittenDataMap = new Dictionary<EDataItem, DataItem>();

            foreach (DataItem item in WrittenData.Items)
            {
                WrittenDataMap[item.Id] = item;
            }
        }

        private void CreateGuiWriteDataMap()
        {
            GuiWriteDataMap = new Dictionary<EDataItem, DataItem>();

            // Without GUI data the map is empty rather than null, so IsInGuiMap still works.
            if(GuiWriteData != null)
            {
                foreach (var item in GuiWriteData.Items)
                {
                    GuiWriteDataMap[item.Id] = item;
                }
            }
        }

        private void RemoveMaps()
        {
            if(ReadDataMap != null)
            {
                ReadDataMap.Clear();
                ReadDataMap = null;
            }

            if (WrittenDataMap != null)
            {
                WrittenDataMap.Clear();
                WrittenDataMap = null;
            }

            if (GuiWriteDataMap != null)
            {
                GuiWriteDataMap.Clear();
                GuiWriteDataMap = null;
            }
        }

        public bool IsInReadMap(EDataItem dataItemId_)
        {
            return ReadDataMap.ContainsKey(dataItemId_);
        }

        public DataItem FindInWrittenMap(EDataItem itemId_)
        {
            // Returns null for an id that is not in the map.
            DataItem retVal;
            WrittenDataMap.TryGetValue(itemId_, out retVal);

            return retVal;
        }

        public bool IsInWrittenMap(EDataItem dataItemId_)
        {
            return WrittenDataMap.ContainsKey(dataItemId_);
        }

        public bool IsInGuiMap(EDataItem dataItemId_)
        {
            return GuiWriteDataMap.ContainsKey(dataItemId_);
        }

        public void AddVerifyErrorText(string text_)
        {
            VerifyErrors.Add(text_);
        }

        /// <summary>
        /// For a bit item with an owner: if no item with the owner's id is in the result, the owner
        /// is added and recorded in BitsOwner, except for DST_Enabled. If a different object with
        /// that id is there and it is an integer container, an existing bit with this id is added
        /// in place of the item; otherwise the owner replaces the container. Any other kind of item
        /// there makes the call throw.
        /// </summary>
        internal void AddToResult(DataItem item_)
        {
            if (SupressAddingToResultList)
            {
                return;
            }

            DataItem insertItem = item_;
            DataItemValueBase itemBase = item_ as DataItemValueBase;
            if (itemBase != null && itemBase.Owner != null)
            {
                var item2 = itemBase.Owner;
                // ResultList must be set here; only its lookup by id decides whether the owner is
                // already present.
                DataItem foundInResult = ResultList.Find(item2.Id);
                if (foundInResult == null)
                {
                    // For DST_Enabled neither the owner is added nor recorded, but the item itself
                    // still reaches the final add.
                    if (item_.Id != EDataItem.DST_Enabled)
                    {
                        BitsOwner.Add(item2.Id, item2);
                        ResultList.Add(item2);
                    }
                }
                else if (foundInResult != item2)
                {
                    DataItemContainerInteger foundInResult2 = foundInResult as DataItemContainerInteger;
                    if (foundInResult2 != null)
                    {
                        var foundBitItem = foundInResult2.Find(item_.Id);
                        if (foundBitItem != null)
                        {
                            insertItem = foundBitItem;
                        }
                        else
                        {
                            // The owner replaces the container in place, and the item itself is
                            // still added below.
                            ResultList.Replace(foundInResult, item2);
                        }
                    }
                    else
                    {
                        throw new ConstraintException("Try to insert bits with different bits owner");
                    }
                }
            }

            // Keeps an owner that was already added through one of its bits from being added a
            // second time.
            if (!BitsOwner.ContainsKey(insertItem.Id))
            {
                ResultList.Add(insertItem);
            }
        }

        /// <summary>
        /// Checks if the parameter is in the original data
        /// </summary>
        internal bool IsInReadList(DataItem dataItem_)
        {
            DataItem dataItemFound = null;

            // Channel items are looked up inside their channel collection; if the channel is
            // missing or is not a collection, the result is false.
            if (dataItem_.IsChannelItem())
            {
                var channelId = dataItem_.GetChannelIdFromItem();
                DataItemCollection foundChannel = ReadData.Find(channelId) as DataItemCollection;
                if (foundChannel != null)
                {
                    dataItemFound = foundChannel.Find(dataItem_.Id);
                }
            }
            else
            {
                dataItemFound = ReadData.Find(dataItem_.Id);
            }

            return dataItemFound != null;
        }
    }
}
