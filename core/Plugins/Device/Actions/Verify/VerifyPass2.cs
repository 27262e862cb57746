/*
 * Checks every entry of the read map and reports whether all of them passed. A radio-mode flag is
 * worked out once from the written set and passed to each per-item check. A DataItemsChannel entry
 * is added to the result as a whole, and then each of its child items is checked while result
 * adding is suppressed on the work lists. Any other entry is checked directly. A fresh
 * VerifyReadItem handles each item. Failures do not stop the loop, so every read item goes through
 * the check.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    /// <summary>
    /// This class loops through all read items and verifies each one.
    /// </summary>
    public class VerifyPass2
    {
        public VerifyPass2(WorkLists workLists_)
        {
            _workLists = workLists_;
        }

        public bool Verify()
        {
            // Must run before the loop, because every VerifyReadItem receives this flag.
            _radioModeHasChanged = CheckIfRadioModeHasChanged();
            bool ok = LoopThroughReadItems();
            return ok;
        }

        private bool CheckIfRadioModeHasChanged()
        {
            // A reported radio mode change is accepted only when the written set's RF
            // configuration is a DataItemRFConfigurationBase. Otherwise the flag is forced back to
            // false.
            bool radioModeHasChanged = _workLists.WrittenData.HasRadioModeChanged();
            if (radioModeHasChanged)
            {
                var rfConfItem = _workLists.WrittenData.GetRFConfiguration() as DataItemRFConfigurationBase;
                if (rfConfItem == null)
                {
                    radioModeHasChanged = false;
                }
            }
            return radioModeHasChanged;
        }

        private bool LoopThroughReadItems()
        {
            bool ok = true;
            _log.Debug("Comparing read items...", null);
            foreach (var kvp in _workLists.ReadDataMap)
            {
                // Failures are collected instead of returned early, so later items still receive
                // their write states.
                bool handleReadItemIsOk = HandleReadItem(kvp);

                if (!handleReadItemIsOk)
                {
                    ok = false;
                }
            }
            return ok;
        }

        private bool HandleReadItem(KeyValuePair<EDataItem, DataItem> kvp_)
        {
            bool ok = true;
            var dataItem = kvp_.Value;

            // Only DataItemsChannel entries take the per-child path. Every other read entry,
            // including other collections, is checked as one item.
            if (dataItem is DataItemsChannel)
            {
                if (!LoopThroughChannelItems(kvp_))
                {
                    ok = false;
                }
            }
            else
            {
                if(!VerifyReadItem(kvp_))
                {
                    ok = false;
                }
            }

            return ok;
        }

        private bool LoopThroughChannelItems(KeyValuePair<EDataItem, DataItem> kvp_)
        {
            DataItem channel = kvp_.Value;
            // A channel entry that is not a data collection counts as passing and is not added to
            // the result.
            if (!channel.IsDataCollection)
            {
                return true;
            }
            // The channel is added before its children are checked, while adding is not yet
            // suppressed.
            AddChannelToResultList(channel);
            bool isDataValid = VerifyChannelItems(channel);
            return isDataValid;
        }

        private void AddChannelToResultList(DataItem channel_)
        {
            _workLists.AddToResult(channel_);
        }

        private bool VerifyChannelItems(DataItem channel_)
        {
            _log.DebugFormat(">>> Comparing items of channel {0}...", channel_.GetType().ToString(), null, null);
        
            var channelItems = channel_ as DataItemCollection;

            // Raised only around the child loop and lowered right after it, so non-channel items
            // checked later are added normally.
            _workLists.SupressAddingToResultList = true;
            bool verified = true;
            foreach (var channelItem in channelItems)
            {
                // Children are keyed by their own Id, which is then used as the default comparison
                // id in VerifyReadItem.
                var kvp = new KeyValuePair<EDataItem, DataItem>(channelItem.Id, channelItem);
               
                if (!VerifyReadItem(kvp))
                {
                    verified = false;
                }
            }
            _workLists.SupressAddingToResultList = false;
            
            _log.DebugFormat("<<< END OF: Comparing items of channel {0}...", channel_.GetType().ToString(), null, null);
            return verified;
        }

        private bool VerifyReadItem(KeyValuePair<EDataItem, DataItem> kvp_)
        {
            // A new instance is created for each item because VerifyReadItem keeps the item under
            // check in fields.
            var verifyReadItem = new VerifyReadItem(_workLists);
            bool isValid = verifyReadItem.Verify(kvp_, _radioModeHasChanged);
            return isValid; 
        }

        /// <summary>
        /// Computed once per Verify call and shared by all items of that pass.
        /// </summary>
        private bool _radioModeHasChanged;
        private readonly WorkLists _workLists;
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (VerifyPass2));
    }
}
