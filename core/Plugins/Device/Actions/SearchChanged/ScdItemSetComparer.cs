/*
 * Walks the compare-with map, finds each item's counterpart in the read data and hands the pair to
 * ScdResultAdder, which decides whether the item enters the result sets. Items that have a read
 * counterpart never stop the walk. An item missing from the read data passes if it need not be
 * written, or if the id named by its RelatedTo or CompareWith attribute is present in the read
 * map. Otherwise NotCompatibleDataSets is reported through IErrorShower and the walk stops. The
 * radio-mode flag from ScdDataToCompare changes how read items carrying a CompareWith attribute
 * are added.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdItemSetComparer
    {
        readonly IErrorShower _errorShower;
        readonly ScdResultAdder _resultAdder;
        readonly ScdDataToCompare _dataToCompare;
        public ScdItemSetComparer(IErrorShower errorShower_, ScdResultAdder resultAdder_, ScdDataToCompare dataToCompare_)
        {
            _errorShower = errorShower_;
            _resultAdder = resultAdder_;
            _dataToCompare = dataToCompare_;
        }

        /// <summary>
        /// Stops at the first failing item, so later items never reach the result adder; an empty
        /// map returns true.
        /// </summary>
        public bool CompareTwoSets()
        {
            bool hasRadioModeChanged = _dataToCompare.RadioModeChanged;
            bool compareResult = true;
            foreach(KeyValuePair<EDataItem, DataItemValueBase> kvp in _dataToCompare.CompareWithMap)
            {
                compareResult = CompareItems(kvp, hasRadioModeChanged);
                if(!compareResult)
                    break;
            }
            return compareResult;
        }

        /// <summary>
        /// Returns true whenever a read counterpart exists, because only the not-read path can
        /// fail.
        /// </summary>
        private bool CompareItems(KeyValuePair<EDataItem, DataItemValueBase> kvp_, bool hasRadioModeChanged_)
        {
            bool ret = true;
            DataItemValueBase compareWithItem = kvp_.Value;
            EDataItem compareWithId = kvp_.Key;
            DataItemValueBase readItem = null;

            readItem = GetReadItem(compareWithId, compareWithItem);

            if(readItem != null)
            {
                    CompareReadItem(readItem, compareWithItem, hasRadioModeChanged_);
            }
            else
            {
                ret = CompareNotReadItem(compareWithItem);
            }
            return ret;
        }

        /// <summary>
        /// When the radio mode changed and the read item has a CompareWith attribute, the sub-item
        /// named by that attribute is looked up in both items' collections. If both exist and
        /// differ, the compare-with item is marked checked and added with a null read item, which
        /// the adder treats as changed. In every other case the pair is added normally.
        /// </summary>
        private void CompareReadItem(DataItemValueBase readItem_, DataItemValueBase compareWithItem_, bool hasRadioModeChanged_)
        { 
            bool doOnlyWhenDifferent = true;
            AttributeCollection attrs = TypeDescriptor.GetAttributes( readItem_ );
            CompareWithAttribute compareWithAttrib = attrs[typeof(CompareWithAttribute)] as CompareWithAttribute;
            if (compareWithAttrib != null)
            {
                EDataItem compareToId = compareWithAttrib.ID;
                // The id comes from the read item's attribute but is searched in the compare-with
                // item's collection.
                DataItemValueBase compareToItem = compareWithItem_.ItemCollection.Find(compareToId);
                if (hasRadioModeChanged_)
                {
                    DataItemValueBase readData = readItem_.ItemCollection.Find(compareToId);
                    if(readData != null && compareToItem != null)
                    {
                        if(readData.CompareTo(compareToItem) != 0)
                        {
                            compareWithItem_.Checked = true;
                            _resultAdder.AddToResult(compareWithItem_, null);
                            doOnlyWhenDifferent = false;
                        }
                    }
                }
            }

            if (doOnlyWhenDifferent)
                _resultAdder.AddToResult(compareWithItem_, readItem_);
        }

        private bool CompareNotReadItem(DataItemValueBase compareWithItem_)
        {
            bool ret = true;

            // Items that need no writing are accepted without any lookup in the read data.
            if( compareWithItem_.MustBeWritten() == false)
                return true;

            AttributeCollection attrs = TypeDescriptor.GetAttributes(compareWithItem_);
            EDataItem compareWithMainId = GetCompareWithIdFromAttrib(attrs);
            RelatedToAttribute relAttrib = attrs[typeof(RelatedToAttribute)] as RelatedToAttribute;
            bool isCompWMainIdSet = ( compareWithMainId != EDataItem.NOT_SET );

            // RelatedTo is used only when no CompareWith id is set, so a CompareWith attribute
            // takes precedence. With neither attribute, the lookup uses NOT_SET, which succeeds
            // only if the read map holds that key.
            if(relAttrib != null && !isCompWMainIdSet)
            {
                ret = CompareNotReadWithRelatedTo(compareWithItem_, relAttrib.ID);
            }
            else 
            {
                ret = CompareNotReadWithOther(compareWithItem_, compareWithMainId);
            }

            return ret;
        }

        private bool CompareNotReadWithRelatedTo(DataItemValueBase compareWithItem_, EDataItem eId_)
        {
            bool ret = true;
            if( _dataToCompare.ReadMap.ContainsKey(eId_) )
            {
                DataItemValueBase relatedToItem = _dataToCompare.ReadMap[eId_];
                // The related read item stands in as the device value, so the adder compares the
                // item against it.
                _resultAdder.AddToResult( compareWithItem_, relatedToItem);
            }
            else
            {
                _errorShower.ActionError(SearchChangedData.Errors.NotCompatibleDataSets);
                ret = false;
            }
            return ret;
        }

        private bool CompareNotReadWithOther(DataItemValueBase compareWithItem_, EDataItem eCompareWithMainId_)
        {
            bool ret = true;
            if (_dataToCompare.ReadMap.ContainsKey(eCompareWithMainId_))
                _resultAdder.AddToResult(compareWithItem_, null);
            else
            {
                _errorShower.ActionError(SearchChangedData.Errors.NotCompatibleDataSets);
                ret = false;
            }
            return ret;
        }

        private DataItemValueBase GetReadItem( EDataItem eCompareWithId_, DataItemValueBase compareWithItem_)
        {
            DataItemValueBase readItem = null;

            // Falls back to the read set's channel lookup when the id is not a direct key; that
            // can still give null, which sends the item down the not-read path.
            if( ! _dataToCompare.ReadMap.ContainsKey(eCompareWithId_) )
                readItem = _dataToCompare.ReadData.GetCompareItemFromChannel(compareWithItem_, eCompareWithId_);
            else
                readItem = _dataToCompare.ReadMap[eCompareWithId_];

            return readItem;
        }

        private EDataItem GetCompareWithIdFromAttrib(AttributeCollection attrs_)
        {
            EDataItem ret = EDataItem.NOT_SET;
            CompareWithAttribute compareWithAttrib = attrs_[typeof(CompareWithAttribute)] as CompareWithAttribute;
            if (compareWithAttrib != null)
                ret = compareWithAttrib.ID;

            return ret;
        }
    }
}
