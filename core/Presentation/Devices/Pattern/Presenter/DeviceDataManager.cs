using System;
using System.Collections.Generic;
using System.Linq;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataManager;
using Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.Presenter {
    /// <summary>
    /// This abstract class covers base functionality of all device presenter.
    /// To make this class more readable all logic of data exchange (model - presenter - view) 
    /// is included here.
    /// The concrete implementation serves simple "connect and forget" behavior by the action 
    /// control base presenter.
    /// </summary>
    internal abstract class DeviceDataManager : CommonDataManager {
        #region Event Handling

        public event EventHandler<ModelDataEventArgs> UpdateData;
        protected void InvokeUpdateData() {
            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from causing a null reference.
            EventHandler<ModelDataEventArgs> update = UpdateData;

            if (update != null) {
                ModelDataEventArgs evArgs = new ModelDataEventArgs(null, DeviceDataCollection, ConfigDataCollection);

                update(this, evArgs);
            }
        }
        #endregion
        #region Attributes (protected)

        protected IDeviceModel Model {
            get { return base.Model as IDeviceModel; }
        }
        protected IDeviceBaseView View {
            get { return base.View as IDeviceBaseView; }
        }
        #endregion
        #region Attributes (public)

        /// <summary>This property will be filled after receiving data from the factory settings / model data.</summary>
        public DeviceDataItemsSet DeviceDataCollection { get; private set; }
        /// <summary>This collection will be filled after receiving data from factory settings / model data.</summary>
        public DeviceDataItemsSet ConfigDataCollection { get; private set; } 
        #endregion
        #region Attributes (private)

        /// <summary>
        /// Both start at -1, meaning no channel is selected. A first change to 0 therefore counts
        /// as a change and passes -1 as the previous channel.
        /// </summary>
        private int _selectedChannel = -1;
        private int _prevSelectedChannel = -1;

        #endregion
        #region Properties (protected)

        protected int SelectedChannel {
            get {
                 return _selectedChannel;
            }
            set {
                // Only a real change stores the previous channel and rebuilds the items. Setting
                // the same number again does nothing.
                if (_selectedChannel != value) {
                    _prevSelectedChannel = _selectedChannel;
                    _selectedChannel = value;

                    UpdateDataPointChannel();
                }
            }
        }
        #endregion
        #region Construction (protected)

        protected DeviceDataManager(IDeviceModel deviceModel_,
                                    IDeviceBaseView deviceBaseView_)
            : base(deviceModel_, deviceBaseView_) {
        }
        #endregion
        #region Data Exchange (device data collection)

        /// <summary>
        /// Each collection is compared with != against the current one. Listeners are told at most
        /// once, even when both collections change, and only if informAboutUpdate_ is set.
        /// </summary>
        protected bool SetData(DeviceDataItemsSet devData_, DeviceDataItemsSet cfgData_, bool informAboutUpdate_) {
            bool updated = false;

            if (devData_ != DeviceDataCollection) {
                DeviceDataCollection = devData_;
                updated = true;
            }

            if (cfgData_ != ConfigDataCollection) {
                ConfigDataCollection = cfgData_;
                updated = true;
            }

            if (updated && informAboutUpdate_)
                InvokeUpdateData();

            return updated;
        }
        #endregion
        #region Data Exchange (window / channel selection)

        protected void UpdateDataPointChannel() {
            // Determine selected channel
            int newChannelNo = GetSelectedChannelNo();

            // A negative number, including the initial -1, skips the rebuild and only refreshes
            // the control titles.
            if (newChannelNo >= 0) {
                // Get the PtzChannel item from config
                DataItemsChannel diChannel = GetChannel(newChannelNo);
                // rebuild the GUIs item list (recursive to sub-items)
                RebuildItemList(diChannel);
                // Update all items of the selected channel
                UpdateItems(newChannelNo);
            }
            else {
                UpdateTitleOfAllControls();
            }
        }
        private int GetSelectedChannelNo() {
            int selectedChannel = SelectedChannel;
            // The raw selection is corrected before use. For example, selection 1 on a device with
            // no main-TV item and three logical devices without a second-TV item becomes 3.
            selectedChannel = CorrectSelectedChannelNo(selectedChannel);
            return selectedChannel;
        }
        private int CorrectSelectedChannelNo(int selChannel_) {
            // Channel 0 and negative numbers are never shifted. Each missing TV-out item moves a
            // positive channel up by one.
            if (DeviceDataCollection != null && selChannel_ > 0) {
                // Some devices like SSM (HLN304M) has only one TV-out setting.
                // These devices send items "8197" and "8198" always to 0, therefore some channel no. is wrong.
                // Check for both TV-out items
                
                // Get no. of connected devices by device data
                int connectedDevices = DeviceDataCollection.CountLogicalDevices;

                // Get old main-TV item (8197)
                DataItemValueBase tvOutMainDeviceData = (ConfigDataCollection != null) ? ConfigDataCollection.Find(EDataItem.DEV_MAIN_TV_VIDEO_OUT_SETTING) : null;
                if (null == tvOutMainDeviceData)
                    tvOutMainDeviceData = DeviceDataCollection.Find(EDataItem.DEV_MAIN_TV_VIDEO_OUT_SETTING);
                // Get old second-TV item (8198)
                DataItemValueBase tvOutSecDeviceData = (ConfigDataCollection != null) ? ConfigDataCollection.Find(EDataItem.DEV_SECOND_TV_VIDEO_OUT_SETTING) : null;
                if (null == tvOutSecDeviceData)
                    tvOutSecDeviceData = DeviceDataCollection.Find(EDataItem.DEV_SECOND_TV_VIDEO_OUT_SETTING);

                // If no main-out is defined because we have only one logical device we have to add "+ 1"
                if (tvOutMainDeviceData == null)
                    selChannel_++;
                // If more than one logical device is connected
                // and no second-out is defined because only on hardware output is available we have to add "+ 1" (in addition)
                if (connectedDevices > 2 && tvOutSecDeviceData == null)
                    selChannel_++;
            }

            return selChannel_;
        }
        private DataItemsChannel GetChannel(int selectedChannelNo_) {
            DataItemsChannel ptzChannel = null;

            if (ConfigDataCollection != null && 
                (selectedChannelNo_ >= 0 && selectedChannelNo_ <= 3)) {
                // Channel numbers 0 to 3 map to data item ids 8196 to 8199. Any other number, or
                // no config data, returns null.
                EDataItem diId = (EDataItem)(8196 + selectedChannelNo_);
                ptzChannel = ConfigDataCollection.Find<DataItemsChannel>(diId, false);
            }

            return ptzChannel;
        }
        private void RebuildItemList(DataItemsChannel diChannel_) {
            if (ConfigDataCollection == null)
                return;

            List<DataItem> guiItems = ConfigDataCollection.Where(di => (di is IDataChannel)).ToList();
            bool haveChannel = (diChannel_ != null);

            // If the channel has no config item, every channel-specific item is removed from the
            // config data.
            if (!haveChannel) {
                // Remove all channel specific items
                CfgData_RemoveDataItems(guiItems);
            }
            else {
                // Count items of channel
                List<DataItem> channelItems = diChannel_.Where(di => (di is IDataChannel)).ToList();
                // Remove all GUI-items which are NOT part of the targeted channel - delete them
                CfgData_RemoveItemsWhichDoNotExistInChannel(guiItems, channelItems);
                
                // Check for all channel items wether they exist or not add all missing items
                CfgData_MakeSureThatAllItemsExist(channelItems, guiItems);
            }
        }
        private void CfgData_RemoveDataItems(List<DataItem> guiItems_) {
            if (ConfigDataCollection == null)
                return;

            foreach (DataItem di in guiItems_) {
                // Remove item from collection
                if (di != null)
                    ConfigDataCollection.Remove(di);
            }
        }
        private void CfgData_RemoveItemsWhichDoNotExistInChannel(List<DataItem> guiItems_,
                                                                 List<DataItem> channelItems_) {
            // Remove all GUI-items which are NOT part of the targeted channel - delete them
            foreach (DataItem di in guiItems_) {
                // Check whether the channel has the item
                bool hasItem = channelItems_.Exists(di_ => di_.Id == di.Id);
                // If there is no item of the Id inside the requested collection, delete it
                if (!hasItem)
                    CfgData_RemoveItem(di);
            }
        }
        private void CfgData_RemoveItem(DataItem item_) {
            // Before executing remove from collection - get parent first!
            DataItemCollection parent = item_.Parent;

            if (ConfigDataCollection != null) {
                // remove item from its collection - the function will destroy the "parent" link reference if exists
                ConfigDataCollection.Remove(item_);
            }

            // The "parent" could be possible parameter of other UC - to prevent throwing exceptions please restore the reference!
            item_.Parent = parent;
        }
        private void CfgData_MakeSureThatAllItemsExist(List<DataItem> channelItems_,
                                                       List<DataItem> guiItems_) {
            if (ConfigDataCollection == null)
                return;

            // Check for all channel items wether they exist or not
            foreach (DataItem di in channelItems_) {
                DataItemValueBase chanItem = di as DataItemValueBase;

                if (null == chanItem)
                    continue;

                // Save parent from current object
                DataItemCollection parent = chanItem.Parent;

                // Check whether GUI has item
                DataItemValueBase guiItem = (guiItems_.FirstOrDefault(di_ => di_.Id == chanItem.Id)) as DataItemValueBase;

                // If GUI-item has no item, try to add it
                if (guiItem == null) {
                    // Add item from channel to guiItems
                    ConfigDataCollection.Add(chanItem);
                }
                // Otherwise replace guiItem by channelItem
                else if (guiItem != chanItem) {
                    // If the config already holds the same instance, nothing happens. A different
                    // instance with the same id is replaced by the channel's item.
                    ConfigDataCollection.Replace(guiItem, chanItem);
                }

                // Restore old parent
                chanItem.Parent = parent;
            }
        }
        
        private void UpdateItems(int selectedChannelNo_) {
            // Deactivate item dependencies while updating items
            bool wasIgnored = CfgData_DisableDependencies();

            // Channels are told about the change before the data points update, so the controls
            // read values that already belong to the new channel.
            NotifyChannelsAboutChannelChanged(selectedChannelNo_);
            UpdateDatapointsOfAllControls(selectedChannelNo_);

            // Reactivate item dependencies
            CfgData_EnableDependencies(wasIgnored);
        }
        private bool CfgData_DisableDependencies() {
            bool dependenciesIgnored = false;
            if (ConfigDataCollection != null) {
                // The previous flag is returned so the caller can restore it. If dependencies were
                // already ignored, they stay ignored afterwards.
                dependenciesIgnored = ConfigDataCollection.IgnoreDependencies;
                ConfigDataCollection.IgnoreDependencies = true;
            }
            return dependenciesIgnored;
        }
        private void CfgData_EnableDependencies(bool wasEnabled_) {
            if (ConfigDataCollection != null) {
                // Restores the earlier value instead of forcing dependencies back on.
                ConfigDataCollection.IgnoreDependencies = wasEnabled_;
            }
        }
        private void NotifyChannelsAboutChannelChanged(int newChannelNo_) {
            if (ConfigDataCollection == null)
                return;

            List<DataItemsChannel> cfgChannels = ConfigDataCollection.Where(di => (di is DataItemsChannel)).
                                                                      Select(di => di as DataItemsChannel).ToList();
            if (cfgChannels.Count > 0) {
                // Every config channel is notified, not only the selected one. The channel with
                // number 0 also re-initializes its device items each time.
                foreach (DataItemsChannel diChannel in cfgChannels) {
                    NotifyAllDataItemsThatCurrentChannelChanged(newChannelNo_, diChannel);
                
                    if (diChannel.Channel == 0)
                        InitAllDeviceItems(diChannel);
                }
            }
        }

        private void InitAllDeviceItems(DataItemsChannel channelItem_) {
            if (ConfigDataCollection == null)
                return;

            foreach (DataItem di in channelItem_) {
                ConfigDataCollection.InitDeviceItems(di);
            }
        }

        private void NotifyAllDataItemsThatCurrentChannelChanged(int newChannelNo_,
                                                                 DataItemsChannel channelItem_) {
            List<DataItem> allItems = channelItem_.Where(di => (di is IDataChannel)).ToList();

            foreach (DataItem di in allItems) {
                IDataChannel item = di as IDataChannel;

                if (item != null)
                    item.CurrentChannelChanged(newChannelNo_, _prevSelectedChannel);
            }
        }

        private void UpdateDatapointsOfAllControls(int channelNo_) {
            if ((base.Controls == null) || (base.Controls.Count <= 0))
                return;

            foreach(IBaseDataPoint bdp in base.Controls) {
                IUdfEditorDataPoint iuedp = bdp as IUdfEditorDataPoint;

                if (iuedp != null) {
                    // The channel is set before Update so the refresh reads values of the new
                    // channel.
                    iuedp.SetChannel(channelNo_);
                    iuedp.Update();
                }
            }
        }
        private void UpdateTitleOfAllControls() {
            if ((base.Controls == null) || (base.Controls.Count <= 0))
                return;

            foreach (IBaseDataPoint bdp in base.Controls) {
                IUdfEditorDataPoint iuedp = bdp as IUdfEditorDataPoint;

                if (iuedp != null) {
                    iuedp.UpdateTitle();
                }
            }
        }
        #endregion
    }
}
