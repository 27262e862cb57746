/*
 * Decides whether one compare-with item belongs in the search result and, if so, adds a clone to
 * Result and, when it differs from the device value, also to ResultTemp. An item qualifies when it
 * must be written and differs from its read item, or has no read item, or is a ForceWrite channel.
 * Cut-off date items are then re-judged through the ICutOffDateCorrection callback, even when they
 * did not qualify if alwaysCheckCutoffDay is set. Items owned by a DataItemCollection go in
 * through a clone of their owner, and bit-enum results are rechecked against Result after each
 * call.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data;
using Taldetec.Api.Core;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdResultAdder
    {

        readonly ICutOffDateCorrection _cutOffDateCorrection;
        readonly ScdResultData _resultData;
        readonly bool _alwaysCheckCutoffDay;
        public ScdResultAdder(ICutOffDateCorrection cutOffDateCorrection_, ScdResultData resultData_, bool alwaysCheckCutoffDay_)
        {
            _cutOffDateCorrection = cutOffDateCorrection_;
            _resultData = resultData_;
            _alwaysCheckCutoffDay = alwaysCheckCutoffDay_;
        }

        /// <summary>
        /// Example: an item that need not be written starts with false, but with
        /// _alwaysCheckCutoffDay set a cut-off date item still reaches CheckAndCorrectCutOffDay,
        /// whose result replaces ret and can get it added.
        /// </summary>
        public bool AddToResult(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            bool ret = compareWithItem_.MustBeWritten();
            if (ret)
                ret = CheckIfDifferentFromDevice(compareWithItem_, readItem_);

            if (ret || _alwaysCheckCutoffDay)
            {
                if (IsCutOffDateItem(compareWithItem_))
                    ret = CheckAndCorrectCutOffDay(compareWithItem_, readItem_);
            }

            bool haveAddedItem = false;
            if (ret)
            {
                AddItem(compareWithItem_, readItem_);
                haveAddedItem = true;
            }

            // Runs even when nothing was added, so a bit enum with this id that was added earlier
            // is rechecked as well.
            DataItem resItemSetItem = _resultData.Result.Find(compareWithItem_.Id);
            if(resItemSetItem is DataItemBitEnum)
            {
                Utils.CheckBitConsistents(resItemSetItem, _resultData.Result);
            }
            return haveAddedItem;
        }

        private static bool CheckIfDifferentFromDevice(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            bool ret = true;

            // A missing device value counts as different, so the item is written.
            if(readItem_ == null)
                return true;

            IDataChannel channel = compareWithItem_ as IDataChannel;
            // ForceWrite channels skip the equality test and stay marked as different.
            if (channel == null || !channel.ForceWrite)
            {
                ret = (!compareWithItem_.Equals(readItem_));
            }
            return ret;
        }

        private bool CheckAndCorrectCutOffDay(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            bool ret = true;
            DataItemActualCutoffDateBase readCutOff = readItem_ as DataItemActualCutoffDateBase;
            DataItemActualCutoffDateBase cutOff = compareWithItem_ as DataItemActualCutoffDateBase;
            if(cutOff != null)
            {
                _cutOffDateCorrection.CheckAndChangeCutOffDate(cutOff, readCutOff);
                // The result is the item's Checked flag after the callback has run, not the
                // callback's return value; readCutOff may be null when there is no device value.
                ret = cutOff.Checked;
            }
            
            return ret;
        }

        private bool IsCutOffDateItem(DataItemValueBase dataItem_)
        {
            bool ret = (dataItem_ is DataItemActualCutoffDateBase);
            return ret;
        }

        private void AddItem(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            DataItemCollection owner = compareWithItem_.Owner as DataItemCollection;
            if (owner != null)
                AddOwnedItem(compareWithItem_, readItem_);
            else
                AddNotOwnedItem(compareWithItem_, readItem_);
        }

        private void AddOwnedItem(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            DataItemCollection orgCompItem = compareWithItem_.Owner as DataItemCollection;
            // The owning container must already be checked, which means it was processed earlier
            // in the walk; otherwise this throws.
            if(!orgCompItem.Checked)
                throw new ApplicationException("Bit is changed without changing bits container");
           
            // Reuses an owner clone already in Result, so several bits of one container share a
            // single clone.
            DataItemCollection clonedBitsOwner = _resultData.Result.Find<DataItemCollection>(orgCompItem.Id, false);
            if(clonedBitsOwner == null)
            {
                clonedBitsOwner = (DataItemCollection)orgCompItem.Clone(orgCompItem.CloneMode);
                clonedBitsOwner.Checked = true;
                // Only a container whose item differs from the device goes into ResultTemp; its
                // Parent is cleared after that add and before the same object is added to Result.
                if (readItem_ == null || !readItem_.Equals(compareWithItem_))
                {
                    _resultData.ResultTemp.Add(clonedBitsOwner);
                    clonedBitsOwner.Parent = null;
                }
                _resultData.Result.Add(clonedBitsOwner);
            }

            DataItemValueBase resItem = clonedBitsOwner.Find(compareWithItem_.Id);
            if (resItem != null)
            {
                resItem.Checked = true;
            }

            DataItemValueBase resItemNext = clonedBitsOwner.Find(compareWithItem_.Id);
            // If the item's own id is not found in the owner clone, the next enum id is tried
            // instead.
            if (resItemNext == null)
                resItemNext = clonedBitsOwner.Find((EDataItem)(compareWithItem_.Id + 1));
            resItemNext.Checked = true;
            if (readItem_ == null || !readItem_.Equals(compareWithItem_))
            {
                _resultData.ResultTemp.Add(resItemNext);
                resItemNext.Parent = null;
            }
            _resultData.Result.Add(resItemNext);
        }

        private void AddNotOwnedItem(DataItemValueBase compareWithItem_, DataItemValueBase readItem_)
        {
            DataItem clone = compareWithItem_.Clone(compareWithItem_.CloneMode) as DataItem;
            if (clone == null)
                throw new ApplicationException("Cloned item is not DataItem type");
            if (readItem_ == null || !readItem_.Equals(compareWithItem_))
            {
                _resultData.ResultTemp.Add((DataItem)clone);
                clone.Parent = null;
            }
            _resultData.Result.Add((DataItem)clone);

            DataItemValueBase cloneVal = clone as DataItemValueBase;
            // The clone shares the original's ItemCollection, so CompareWith lookups on it see the
            // same sub-items.
            if(cloneVal != null)
                cloneVal.ItemCollection = compareWithItem_.ItemCollection;
        }
    }
}
