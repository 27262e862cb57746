/*
 * Sets the write state of a read item that was not written by checking it against the matching
 * item of the GUI write set. The state starts as "read, no change". It becomes an error state only
 * when a GUI counterpart exists and differs from the read item. Channel items are looked up inside
 * their channel collection of the GUI set, and other items by id. In every case the item gets a
 * write state and a tooltip, and it is then passed to the work lists' result.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    public class VerifyNotWrittenItem
    {
        public VerifyNotWrittenItem(WorkLists workLists_)
        {
            _workLists = workLists_;
        }
        
        /// <summary>
        /// Order matters: Initialize resets the state and tooltip, the comparison may then
        /// overwrite them, and only then are they applied to the item and the item is handed to the
        /// result.
        /// </summary>
        public void Verify(DataItem dataItem_)
        {
            Initialize();
            VerifyItem(dataItem_);
            UpdateItemWriteState(dataItem_);
            AddToResultList(dataItem_);
        }

        /// <summary>
        /// Resets both fields on each call, so a reused instance does not carry the previous item's
        /// error state.
        /// </summary>
        private void Initialize()
        {
            _tooltip = "Was the same data in the device. No changes needed";
            _writeState = UseWriteStateAttribute.EWriteState.Read;
        }

        private void VerifyItem(DataItem dataItem_)
        {
            DataItem itemFromGui = FindItemInGuiList(dataItem_);
            // When the GUI set has no counterpart, no comparison is done and the item keeps the
            // default Read state.
            if (itemFromGui != null)
            {
                CompareReadItemWithGuiItem(dataItem_, itemFromGui);
            }
        }

        private DataItem FindItemInGuiList(DataItem dataItem_)
        {
            DataItem item = null;

            // Channel items must be searched inside their own channel collection, because the same
            // id can occur in several channels.
            if (ChannelHelper.IsChannelItem(dataItem_))
            {
                item = FindChannelItem(dataItem_);
            }
            else
            {
                item = FindNonChannelItem(dataItem_);
            }

            return item;
        }

        private DataItem FindChannelItem(DataItem dataItem_)
        {
            DataItem item = null;
            EDataItem channelId = ChannelHelper.GetChannelIdFromItem(dataItem_);
            // This lookup checks GuiWriteData for null, as FindNonChannelItem does.
            if (_workLists.GuiWriteData == null)
            {
                return null;
            }
            // A null result, either because the channel is absent from the GUI set or because its
            // entry is not a DataItemCollection, leaves the item null and skips the comparison.
            DataItemCollection guiItemsChannel = _workLists.GuiWriteData.Find(channelId) as DataItemCollection;
            if (guiItemsChannel != null)
            {
                item = guiItemsChannel.Find(dataItem_.Id);
            }
            return item;
        }
        
        private DataItem FindNonChannelItem(DataItem dataItem_)
        {
            if (_workLists.GuiWriteData == null)
            {
                return null;
            }
            DataItem item = _workLists.GuiWriteData.FindNonChannelItem(dataItem_.Id);
            return item;
        }

        private void CompareReadItemWithGuiItem(DataItem readItem_, DataItem guiItem_)
        {
            // Any nonzero result counts as a difference. The GUI item is the receiver and the read
            // item the argument.
            if (guiItem_.CompareTo(readItem_) != 0)
            {
                _tooltip = "Not written data was changed. The data in the GUI is not the same as in the device.";
                _writeState = UseWriteStateAttribute.EWriteState.Changed_Wanted_error;
            }
        }


        private void UpdateItemWriteState(DataItem dataItem_)
        {
            WriteStateUpdater.UpdateWriteState(dataItem_, _writeState, _tooltip);
        }

        private void AddToResultList(DataItem dataItem_)
        {
            _workLists.AddToResult(dataItem_);
        }

        /// <summary>
        /// Shared with VerifyPass2 and VerifyReadItem; the result list and GUI set are read from
        /// here.
        /// </summary>
        private WorkLists _workLists;
        /// <summary>
        /// Both fields hold only the current call's outcome and are set by Initialize and
        /// CompareReadItemWithGuiItem.
        /// </summary>
        private string _tooltip;
        private UseWriteStateAttribute.EWriteState _writeState;
    }
}
