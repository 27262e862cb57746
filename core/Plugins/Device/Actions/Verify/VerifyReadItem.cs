/*
 * Checks one read item against the written data and returns whether it passed. An item whose type
 * carries CompareIgnoreAttribute goes straight to the result and passes. Otherwise a comparison id
 * is chosen: normally the map key, but when the radio mode changed or the key is ParaMediumType, a
 * CompareWithAttribute id is used if that id is present in the read map. The read item with that
 * id is then fetched, staying inside the item's channel for channel items. The item is passed to
 * VerifyWrittenItem if it counts as written, and to VerifyNotWrittenItem otherwise. The instance
 * keeps per-call state in fields, so each call overwrites the previous one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    /// <summary>
    /// This class verifies one read item. It checks if it has been written.
    /// If the item has been written it checks if it is identical with the written one.
    /// 
    /// </summary>
    public class VerifyReadItem
    {
        public VerifyReadItem(WorkLists workLists_)
        {
            _workLists = workLists_;
        }

        /// <summary>
        /// The fields set here and in DetermineDataItemForCompare are read later by CompareItem, so
        /// these steps must run in this order within one call.
        /// </summary>
        public bool Verify(KeyValuePair<EDataItem, DataItem> kvp_, bool radioModeHasChanged_)
        {
            _radioModeHasChanged = radioModeHasChanged_;
            _dataItem = kvp_.Value;
            _log.DebugFormat("  Comparing read item: {0} ...", _dataItem.Name, null, null);
            
            // Ignored items still reach the result list and count as valid, so they never fail the
            // pass.
            if (!IsCompareWanted(_dataItem))
            {
                _workLists.AddToResult(_dataItem);
                return true;
            }
 
            DetermineDataItemForCompare(kvp_);

            bool ok = CompareItem();
            return ok;
        }

        private bool IsCompareWanted(DataItem dataItem_)
        {
            bool isCompareWanted = true;

            // TypeDescriptor.GetAttributes returns the attributes of the instance's type, so the
            // attribute is declared on the item class and not per instance.
            AttributeCollection attrs = TypeDescriptor.GetAttributes(dataItem_);
            if (HasIgnoreCompareAttribute(attrs))
            {
                isCompareWanted = false;
            }
            return isCompareWanted;
        }

        private void DetermineDataItemForCompare(KeyValuePair<EDataItem, DataItem> kvp_)
        {
            AttributeCollection diAttrs = TypeDescriptor.GetAttributes(kvp_.Value);
            _eIDToCompareWith = GetIdToCompareWith(kvp_, diAttrs);
            // This may be null when no read item with the chosen id is found. The null is passed
            // on unchanged to VerifyWrittenItem.
            _dataItemForCompare = GetReadItem(_dataItem, _eIDToCompareWith);
        }

        /// <summary>
        /// When the compared item's id differs from the read item's id, the trace names both items
        /// and the comparison id. Otherwise it gives the read item's name, a read-only mark and its
        /// type name.
        /// </summary>
        private void OutputComTrace()
        {
            string str;
            if (_dataItem.Id != _dataItemForCompare.Id)
            {
                str = string.Format("Read original {0}({1}) but comparison with {2}:{3} - {4}", _dataItem.Name,
                    _dataItem.ReadOnly ? "-RO" : "", _eIDToCompareWith, 0, _dataItemForCompare.Name);
                ComTrace.Write(str);
            }
            else
            {
                str = string.Format("Read original {0}{1} {2}", _dataItem.Name, _dataItem.ReadOnly ? "-RO" : "",
                    _dataItem.GetType().Name);
                ComTrace.Write(str);
            }
        }

        private bool HasIgnoreCompareAttribute(AttributeCollection attrs_)
        {
            var compareIgnoreAttr = attrs_[typeof(CompareIgnoreAttribute)] as CompareIgnoreAttribute;
            return compareIgnoreAttr != null;
        }

        private EDataItem GetIdToCompareWith(KeyValuePair<EDataItem, DataItem> kvp_, AttributeCollection diAttrs_)
        {
            EDataItem eIdOfItem = kvp_.Key;

            // ParaMediumType always takes the CompareWith path, even when the radio mode is
            // unchanged. Both operands are plain bools, so '|' gives the same result as '||'.
            bool isOk = eIdOfItem == EDataItem.ParaMediumType;

            if (_radioModeHasChanged | isOk)
            {
                eIdOfItem = GetIdToCompareWithWhenRadioModeChanged(kvp_, diAttrs_);
            }

            return eIdOfItem;
        }

        private EDataItem GetIdToCompareWithWhenRadioModeChanged(KeyValuePair<EDataItem, DataItem> kvp_, AttributeCollection diAttrs_)
        {
            EDataItem eIdOfItem;
            var compareWithAttr = diAttrs_[typeof(CompareWithAttribute)] as CompareWithAttribute;
            // The redirect is used only when the target id is present in the read map. For
            // example, an item whose CompareWith target was not read keeps its own key.
            if (compareWithAttr != null && _workLists.IsInReadMap(compareWithAttr.ID))
            {
                eIdOfItem = compareWithAttr.ID;
            }
            else
            {
                eIdOfItem = kvp_.Key;
            }
            return eIdOfItem;
        }

        /// <summary>
        /// Returns the item of the read data set whose id is eId_.
        /// For a channel item it is searched in the item's channel of the read data set,
        /// otherwise in the read map and then recursively in the read data set.
        /// </summary>
        private DataItem GetReadItem(DataItem dataItem_, EDataItem eId_)
        {
            DataItem foundItem = null;
            bool needRecursiveSearch = true;

            bool isChannelItem = ChannelHelper.IsChannelItem(dataItem_);
 
            // A channel item whose channel id resolves is searched only in that channel of
            // ReadData. If it is not found there, the result stays null with no wider search. An
            // Invalid channel id falls back to the general search.
            if (isChannelItem)
            {
                EDataItem channelId = ChannelHelper.GetChannelIdFromItem(dataItem_);
                if (channelId != EDataItem.Invalid)
                {
                    foundItem = GetReadItemByIdAndCollectionId(eId_, channelId);
                    needRecursiveSearch = false;
                }
            }

            if (needRecursiveSearch)
            {
                foundItem = GetReadItemById(eId_);
            }

            return foundItem;
        }
        
        private DataItem GetReadItemByIdAndCollectionId(EDataItem eId_, EDataItem eCollectionId_)
        {
            DataItem foundItem = null;
            // Null when ReadData has no entry with this id or the entry is not a collection.
            var foundCollection = _workLists.ReadData.Find(eCollectionId_) as DataItemCollection;

            if (foundCollection != null)
            {
                foundItem = foundCollection.Find(eId_);
            }
            return foundItem;
        }

        private DataItem GetReadItemById(EDataItem eId_)
        {
            DataItem foundItem;

            // The flat map is tried first. The full tree walk runs only for ids that are not among
            // its keys or map to null.
            _workLists.ReadDataMap.TryGetValue(eId_, out foundItem);

            if (foundItem != null)
            {
                return foundItem;
            }

            return SearchItemRecursive(_workLists.ReadData, eId_);
        }


        /// <summary>
        /// Depth-first and pre-order. The first match wins, so an id found at a shallower position
        /// or in an earlier branch hides later duplicates. Null entries are skipped.
        /// </summary>
        private DataItem SearchItemRecursive(DataItemCollection collection_, EDataItem eId_)
        {
            foreach (DataItem item in collection_)
            {
                if (item != null && item.Id == eId_)
                {
                    return item;
                }

                DataItemCollection dataItemsCollection = item as DataItemCollection;
                if (dataItemsCollection != null)
                {
                    DataItem foundItem = SearchItemRecursive(dataItemsCollection, eId_);
                    if (foundItem != null)
                    {
                        return foundItem;
                    }
                }
            }
            return null;
        }

        private bool CheckIfItemHasBeenWritten(DataItem dataItem_, EDataItem eId_)
        {
            bool isWritten;
            bool isChannelItem = ChannelHelper.IsChannelItem(dataItem_);
            if (isChannelItem)
            {
                // A channel item counts as written only if the written map has an IDataChannel
                // under the comparison id with the same channel number. For example, a channel 2
                // item is treated as not written when the written entry belongs to channel 5.
                int channelNumber = ChannelHelper.GetChannelNumberFromItem(dataItem_);
                isWritten = IsChannelItemWritten(eId_, channelNumber);
            }
            else
            {
                isWritten = IsItemWritten(eId_);
            }
            return isWritten;
        }

        private bool IsChannelItemWritten(EDataItem eId_, int channelNumber_)
        {
            // Non-channel written entries never match here, because they fail the IDataChannel
            // cast.
            DataItem foundItem = _workLists.FindInWrittenMap(eId_);

            if (foundItem == null)
            {
                return false;
            }
            var channel = foundItem as IDataChannel;

            if (channel == null)
            {
                return false;
            }

            return channel.ChannelNumber == channelNumber_;
        }

        private bool IsItemWritten(EDataItem eId_)
        {
            return _workLists.IsInWrittenMap(eId_);
        }

        private bool CompareItem()
        {
            bool verifyIsValid = true;

            // The not-written path records differences only as write state, so it always leaves
            // the result true. Only a written-item comparison can fail this method.
            bool itemHasBeenWritten = CheckIfItemHasBeenWritten(_dataItem, _eIDToCompareWith);
 
            if (itemHasBeenWritten)
            {
                // The arguments are the comparison id, the read item found for that id, and the
                // read item being checked, in that order.
                verifyIsValid = CompareWrittenItem(_eIDToCompareWith, _dataItemForCompare, _dataItem);
            }
            else
            {
                CompareNotWrittenItem(_dataItem);
            }
            return verifyIsValid;
        }

        private bool CompareWrittenItem(EDataItem origEId_, DataItem readItemMain_, DataItem origDataItem_)
        {
            var verifyWrittenItem = new VerifyWrittenItem(_workLists);
            return verifyWrittenItem.Verify(origEId_, readItemMain_, origDataItem_);
        }

        private void CompareNotWrittenItem(DataItem dataItem_)
        {
            var verifyNotWrittenItem = new VerifyNotWrittenItem(_workLists);
            verifyNotWrittenItem.Verify(dataItem_);
        }

        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(VerifyReadItem));
        private WorkLists _workLists;

        /// <summary>
        /// A copy of the pass-wide flag taken in Verify, used by GetIdToCompareWith.
        /// </summary>
        private bool _radioModeHasChanged;
        /// <summary>
        /// Id to compare with dataItem
        /// </summary>
        private EDataItem _eIDToCompareWith;
        /// <summary>
        /// DataItem of read data set,  associated by id _eIDToCompareWith.
        /// </summary>
        private DataItem _dataItemForCompare;
        /// <summary>
        /// DataItem which should be compared with the dataItem of the same id in read data set . 
        /// </summary>
        private DataItem _dataItem;
    }
}
