/*
 * Holds the data items of a heat device configuration. Adding items records the distinct media of
 * channel items Channel1 to Channel4, and that list sets the logical device count. Lookups by id
 * and logical device number are routed by static id range tables either to a DataChannel1 to
 * DataChannel4 container or to the device's own items. Validation checks every value item and then
 * rejects duplicate M-Bus primary addresses and serial numbers across logical devices. Channel
 * items must be added before per-device lookups succeed, because GetDataItemFromLogicalDevice
 * returns null while the media list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.heat.Data.Categories;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.Helpers;

namespace Taldetec.Plugins.Device.heat.Data {
    /// <summary>
    /// Data items for Device Heat
    /// </summary>
    public partial class DeviceDataItemsHeat : Device.Data.DataItemDeviceConfiguration.DeviceDataItems {
                       
        /// <summary>Logger for this class</summary>
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceDataItemsHeat));

        /// <summary>category containing test items</summary>
        private readonly DataItemCategory CategoryTest = new CategoryTest();
                
        /// <summary>category for device info</summary>
        public readonly DataItemCategory CategoryDeviceInfo = new CategoryDeviceInfoRead();

        /// <summary>category for cut-off day</summary>
        public readonly DataItemCategory CategoryCutOffDay = new CategoryCutOffDay();

        /// <summary>category for channel data</summary>
        public readonly DataItemCategory CategoryChannelData = new CategoryChannelData();

        /// <summary>ids of logical channels</summary>
        private readonly List<DataItemChannelBase.EChannelMedium> _logicalChannelIds = new List<DataItemChannelBase.EChannelMedium>();

        /// <summary>ranges of ids which are read from the logical devices</summary>
        private static readonly int[,] LogicalDeviceIdRanges = {
            { 1, 15 }, { 29, 46 }, { 50, 50 }, { 54, 58 }, { 256, 256 }, { 259, 260 }, { 267, 269 }, { 514, 514 },
            { 1026, 1026 }, { 8200, 8200 }, { 8592, 8592 }
        };

        /// <summary>ranges of ids which are read from the logical devices with a fallback to the second pulse input</summary>
        private static readonly int[,] LogicalDeviceFallbackIdRanges = {
            { 257, 258 }
        };

        /// <summary>ranges of ids which are read from the device items themselves</summary>
        private static readonly int[,] DeviceIdRanges = {
            { 20, 21 }, { 47, 48 }, { 51, 53 }, { 59, 61 }, { 261, 266 }, { 512, 513 }, { 592, 598 }, { 768, 780 }, { 848, 852 },
            { 1024, 1025 }, { 1027, 1030 }, { 8201, 8201 }, { 8203, 8203 }, { 8205, 8205 }, { 8448, 8448 }, { 8512, 8512 },
            { 8576, 8576 }, { 12801, 12801 }
        };

        public override string TranslatedName {
            get { return "heat device data"; }
        }
        
        /// <summary>
        /// Counts distinct media, not channels: Channel1 and Channel2 both heat plus Channel3 water
        /// gives 2. With no media it logs a warning and uses the base count, and it never returns
        /// less than 1.
        /// </summary>
        public override int CountLogicalDevices {
            get {
                int numDevices = _logicalChannelIds.Count;
                if (numDevices <= 0) {
                    _log.Warn("No heat channels defined!");
                    numDevices = base.CountLogicalDevices;
                }                
                if (numDevices <= 0) {
                    numDevices = 1;
                }
                return numDevices;
            }
        }

        /// <summary>
        /// Null if AlbatrosId is not an AlbatrosIdHeat; the constructor sets one, so this holds
        /// unless AlbatrosId is replaced later.
        /// </summary>
        public AlbatrosIdHeat AlbatrosIdSpecific {
            get {
                return AlbatrosId as AlbatrosIdHeat;
            }
        }

        public DeviceDataItemsHeat() : this(0){
        }
        
        /// <summary>
        /// Fixes the plugin id at 5 for every heat device set built through the public
        /// constructors.
        /// </summary>
        public DeviceDataItemsHeat(int deviceId_) : this(5, deviceId_) {            
           
        }

        /// <summary>
        /// Also used by CreateCompatibleSet so a copy keeps the same plugin and device ids.
        /// </summary>
        private DeviceDataItemsHeat(int pluginId_, int deviceId_) : base(pluginId_, deviceId_) {
            AlbatrosId = new AlbatrosIdHeat();            

            AddCategory(CategoryCutOffDay);
            AddCategory(CategoryDeviceInfo);
            AddCategory(CategoryChannelData);            
            AddCategory(CategoryTest);            
        }

        /// <summary>
        /// A null item returns -1 and is not added. Every other item is added, and the result of
        /// base.Add is returned unchanged.
        /// </summary>
        public override int Add(DataItem item_) {
            int num = -1;
            if (item_ == null) {
                return num;
            }

            // Marks an invalid item as undefined before it is stored; an item that is already
            // undefined stays undefined.
            item_.Undefined = item_.Undefined || !item_.Valid;
            num = base.Add(item_);            

            if (item_.Valid) {
                DataItemHeatChannelBase chanBase = item_ as DataItemHeatChannelBase;
                if (chanBase == null) {
                    return num;
                }

                // The None and Undefined media do not count as logical devices, so such channels
                // are left out of the media list.
                bool doInsert = chanBase.EnumValue.Equals(DataItemChannelBase.EChannelMedium.None) == false && chanBase.EnumValue.Equals(DataItemChannelBase.EChannelMedium.Undefined) == false;
                if (doInsert) {
                    // Only the four channel ids feed the list; other heat channel items are added
                    // but leave the logical device count alone.
                    switch (item_.Id) {
                        case EDataItem.Channel1:
                            AddChannelToList(chanBase);
                            break;
                        case EDataItem.Channel2:
                            AddChannelToList(chanBase);
                            break;
                        case EDataItem.Channel3:
                            AddChannelToList(chanBase);
                            break;
                        case EDataItem.Channel4:
                            AddChannelToList(chanBase);
                            break;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// A medium that is already listed is ignored, so the list keeps first-seen order without
        /// duplicates.
        /// </summary>
        private void AddChannelToList(DataItemHeatChannelBase diHeatChan_) {
            DataItemChannelBase.EChannelMedium medium = (DataItemChannelBase.EChannelMedium)diHeatChan_.EnumValue;
            if (_logicalChannelIds.Contains(medium) == false) {
                _logicalChannelIds.Add(medium);
            }            
        }
        
        /// <summary>
        /// Init all device items
        /// </summary>
        public override void InitDeviceItems(DataItem item_) {
            // Items on a channel number above 0 skip the base initialisation. Null items, items
            // without a channel, and channel 0 or below are still initialised.
            bool doInit = true;
            if (item_ != null) {
                IDataChannel chanItem = item_ as IDataChannel;
                if (chanItem != null) {
                    if (chanItem.ChannelNumber > 0) {
                        doInit = false;
                    }
                }
            }
            if (doInit) {
                base.InitDeviceItems(item_);
            }
        }

        /// <summary>
        /// Clears write states and error marks first so that marks from an earlier run do not
        /// remain. Only value items are checked. The first failing item returns false at once, and
        /// CheckBitsOwners then never runs; otherwise its result becomes the return value.
        /// </summary>
        public override bool Validate(CancelEventArgs evArgs_) {
            bool validateOk = true;

            ClearWriteStateOfAllItems();
            ClearErroneus();

            foreach (DataItem item in Items) {
                DataItemValueBase diValBase = item as DataItemValueBase;
                if (diValBase == null) {                    
                    continue;
                }
                // A fresh args object for each item lets one item's cancel be seen on its own,
                // separate from the caller's evArgs_.
                CancelEventArgs e = new CancelEventArgs();
                ValidateSingleItem(e, diValBase);
                if (e.Cancel) {
                    return false;
                }

                if (item as Taldetec.Api.Data.Interfaces.IDataChannel != null) {
                    if (CheckChannelItem(item) == false) {
                        return false;
                    }
                }
            }

            CheckBitsOwners(ref validateOk, evArgs_);

            return validateOk;
        }
        
        /// <summary>
        /// Reads a channel number for each side from DataItemsChannel.Channel or
        /// IDataChannel.ChannelNumber, or -1 if neither applies. The base is informed when either
        /// side has no channel or both numbers match; an item on channel 1 is not told about a
        /// change on channel 2.
        /// </summary>
        protected override void UpdateUiDependency(DataItemValueBase diVal2Inform_, DataItemValueBase diValChanged_, bool undoInProgress_) {
            if (diVal2Inform_ == null) {
                return;
            }

            int chNum2inform = -1;
            int chNumChanged = -1;
            
            DataItemsChannel diChan = diVal2Inform_ as DataItemsChannel;
            IDataChannel chanDiffChan = diVal2Inform_ as IDataChannel;
            if (diChan != null) {
                chNum2inform = diChan.Channel;
            } else if (chanDiffChan != null) {
                chNum2inform = chanDiffChan.ChannelNumber;
            }

            diChan = diValChanged_ as DataItemsChannel;
            chanDiffChan = diValChanged_ as IDataChannel;
            if (diChan != null) {
                chNumChanged = diChan.Channel;
            } else if (chanDiffChan != null) {
                chNumChanged = chanDiffChan.ChannelNumber;
            }

            bool doUpdate = false;
            if (chNum2inform < 0 || chNumChanged < 0) {
                doUpdate = true;
            } else if (chNum2inform == chNumChanged) {
                doUpdate = true;
            }

            if (doUpdate) {                
                base.UpdateUiDependency(diVal2Inform_, diValChanged_, undoInProgress_);
            }
        }
        
        /// <summary>
        /// The order of tests matters: heat-com ids are checked before the range tables. An id
        /// found in no table is logged as fatal and throws ArgumentOutOfRangeException.
        /// </summary>
        public override DataItem Find(EDataItem id_, int logicalDevNum_) {
            DataItem di = null;

            if (IsHeatComId(id_)) {
                AlbatrosIdHeat diAlbatrosIdHeat = AlbatrosIdSpecific;
                // Heat-com ids resolve only for a valid heat-com identity; otherwise the result is
                // null.
                if (diAlbatrosIdHeat.IsValid && diAlbatrosIdHeat.IsHeatCom()) {
                    bool searchPossible = true;
                    // ShowNumberTypeHeat exists only from logical device 2 upward, so devices
                    // below 2 (including -1, the device itself) give null.
                    if (id_.Equals(EDataItem.ShowNumberTypeHeat) && logicalDevNum_ < 2) {
                        searchPossible = false;
                    }
                    if (searchPossible) {
                        di = GetDataItemFromLogicalDevice(id_, logicalDevNum_);
                    }
                }
            } else if (IsInRanges(id_, LogicalDeviceIdRanges)) {
                di = GetDataItemFromLogicalDevice(id_, logicalDevNum_);
            } else if (IsInRanges(id_, LogicalDeviceFallbackIdRanges)) {
                // For ids 257 and 258 on logical devices 2 and 3, a missing item is replaced by
                // that device's HeatPulseInput1 item.
                di = GetDataItemFromLogicalDevice(id_, logicalDevNum_);
                if (di == null && logicalDevNum_ > 1) {
                    di = GetDataItemFromLogicalDevice(EDataItem.HeatPulseInput1, logicalDevNum_);
                }
            } else if (IsInRanges(id_, DeviceIdRanges)) {
                di = Find(id_);
            } else {
                _log.FatalFormat("Unsupported id=0x{0:X}={0} ({1})!", id_, id_.GetName(true));
                throw new ArgumentOutOfRangeException("id_");
            }

            return di;
        }

        /// <summary>
        /// Relies on the enum order: every id between HeatPulseInput0 and ShowNumberTypeHeat
        /// inclusive counts, plus HeatMbusPrimAddr.
        /// </summary>
        private static bool IsHeatComId(EDataItem id_) {
            return id_ == EDataItem.HeatMbusPrimAddr || (id_ >= EDataItem.HeatPulseInput0 && id_ <= EDataItem.ShowNumberTypeHeat);
        }

        /// <summary>
        /// Each row is an inclusive [low, high] pair. For example, id 30 falls in {29, 46} of
        /// LogicalDeviceIdRanges, while 49 matches no row there.
        /// </summary>
        private static bool IsInRanges(EDataItem id_, int[,] ranges_) {
            int idValue = (int)id_;
            for (int i = 0; i < ranges_.GetLength(0); i++) {
                if (idValue >= ranges_[i, 0] && idValue <= ranges_[i, 1]) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A negative device number searches the device's own items. With no media recorded, the
        /// method logs an error and returns null even if a channel container exists. Numbers 0 to 3
        /// map to DataChannel1 to DataChannel4, and anything higher throws.
        /// </summary>
        private DataItem GetDataItemFromLogicalDevice(EDataItem id_, int logicalDevNum_) {            
            if (logicalDevNum_ < 0) {
                return Find(id_);
            }
            
            if (_logicalChannelIds.Count <= 0) {
                _log.ErrorFormat("No channel data available! id=0x{0:X}={0} ({1}), {2}, {3}!", id_, id_.GetName(true), logicalDevNum_, _logicalChannelIds.Count);
                return null;
            }

            DataItem di = null;
            switch (logicalDevNum_) {
                case 0:
                    di = Find(EDataItem.DataChannel1, id_);
                    break;
                case 1:
                    di = Find(EDataItem.DataChannel2, id_);
                    break;
                case 2:
                    di = Find(EDataItem.DataChannel3, id_);
                    break;
                case 3:
                    di = Find(EDataItem.DataChannel4, id_);
                    break;
                default:
                    _log.FatalFormat("Unsupported id=0x{0:X}={0} ({1})!", id_, id_.GetName(true));
                    throw new ArgumentOutOfRangeException();
            }                        
            return di;
        }
                
        private int GetHeatComMBusPrimAddr(DataItemsChannel diChan_) {
            DataItemMBusPrimAddrBase diMBusPrimAddr;
            return GetHeatComMBusPrimAddr(diChan_, out diMBusPrimAddr);
        }
        
        /// <summary>
        /// Gives -1 and a null out value when the channel is null or has no valid HeatMbusPrimAddr
        /// item.
        /// </summary>
        private int GetHeatComMBusPrimAddr(DataItemsChannel diChan_, out DataItemMBusPrimAddrBase diMBusPrimAddr_) {
            diMBusPrimAddr_ = null;
            if (diChan_ == null) {
                return -1;
            }            
            int mBusPrimAddr = -1;
            DataItemMBusPrimAddrBase diMBusPrimAddr0 = diChan_.Find<DataItemMBusPrimAddrBase>(EDataItem.HeatMbusPrimAddr, false);
            if (diMBusPrimAddr0 != null && diMBusPrimAddr0.Valid) {
                diMBusPrimAddr_ = diMBusPrimAddr0;
                mBusPrimAddr = diMBusPrimAddr0.ItemValue;
            }
            return mBusPrimAddr;
        }
        
        public static int GetHeatSerialNumber(DataItemsChannel diChan_) {
            DataItemHeatSerialNumberBase diSerialNum;
            return GetHeatSerialNumber(diChan_, out diSerialNum);
        }

        /// <summary>
        /// The number is returned whenever a valid HeatSerialNumber item exists. The out value is
        /// set only if that item is also a DataItemHeatSerialNumberBase, so a valid number can come
        /// with a null out value.
        /// </summary>
        public static int GetHeatSerialNumber(DataItemsChannel diChan_, out DataItemHeatSerialNumberBase diSerialNum_) {
            diSerialNum_ = null;
            if (diChan_ == null) {
                return -1;
            }

            int heatSerialNumber = -1;
            DataItemIdentificationNumberBase diSerNum = diChan_.Find<DataItemIdentificationNumberBase>(EDataItem.HeatSerialNumber, false);
            if (diSerNum != null && diSerNum.Valid) {
                heatSerialNumber = diSerNum.ItemValue;
                DataItemHeatSerialNumberBase diHeatSerNum = diSerNum as DataItemHeatSerialNumberBase;
                if (diHeatSerNum != null) {
                    diSerialNum_ = diHeatSerNum;
                }
            }
            return heatSerialNumber;
        }

        /// <summary>
        /// The enum id is offset from DataChannel1 by the channel number, so channel 0 gives
        /// DataChannel1. Numbers rejected by DataItemsChannel.IsValid give null.
        /// </summary>
        private DataItemsChannel GetChannelsItem(int channelNum_) {
            if (DataItemsChannel.IsValid(channelNum_) == false) {
                return null;
            }

            EDataItem logicalChannelId = (EDataItem) (EDataItem.DataChannel1 + channelNum_);
            DataItemsChannel diChan = ItemCollection.Find<DataItemsChannel>(logicalChannelId, false);
            return diChan;            
        }

        /// <summary>
        /// Non-channel items and negative channel numbers pass. A pulse-input channel whose
        /// HeatPulseInput0 bit is valid and clear is not checked further. After that, only M-Bus
        /// address and serial number items are tested.
        /// </summary>
        private bool CheckChannelItem(DataItem item_) {
            IDataChannel chanItem = item_ as IDataChannel;
            if (chanItem == null) {
                return true;
            }            

            int chanNum = chanItem.ChannelNumber;
            if (chanNum < 0) {
                return true;
            }

            if (DataItemsChannel.IsImp(chanNum)) {
                DataItemsChannel diChan = GetChannelsItem(chanNum);
                if (diChan != null) {
                    DataItemHeatPulseInputBitBase diPulseIn = diChan.Find<DataItemHeatPulseInputBitBase>(EDataItem.HeatPulseInput0, false);
                    if (diPulseIn != null && diPulseIn.Valid && diPulseIn.IsSet == false) {
                        return true;
                    }
                }
            }

            bool ok = true;
            if (item_ as DataItemMBusPrimAddrBase != null) {                
                ok = CheckMBusPrimAddr(chanNum, item_ as DataItemMBusPrimAddrBase);
            } else if (item_ as DataItemHeatSerialNumberBase != null) {
                ok = CheckSerialNumber(chanNum, item_ as DataItemHeatSerialNumberBase);
            }
            return ok;
        }
                
        /// <summary>
        /// A null item or an invalid channel passes. An invalid item or value is marked with the
        /// range message. Address 0 is never compared, and other channels whose address is missing
        /// or at most 0 are skipped. If channels 1 and 2 both hold 5, whichever is validated first
        /// is marked as a duplicate and fails.
        /// </summary>
        private bool CheckMBusPrimAddr(int channelNum_, DataItemMBusPrimAddrBase item_) {
            // Wenn der Wert gesetzt ist darf er sich nicht doppeln.
            string errValue = MultiLangBase<Taldetec.Api.ml>.ml_string(110, "The M-Bus primary address is invalid (0-250 is allowed)");
            string errDouble = MultiLangBase<Taldetec.Api.ml>.ml_string(105, "The M-Bus primary adresses for the logical devices must be unique");
            if (item_ == null) {
                return true;
            }            

            if (DataItemsChannel.IsValid(channelNum_) == false) {
                return true;
            }
                        
            if (item_.Valid == false || item_.ValueValid == false) {
                item_.MarkErroneous(errValue);
                return false;
            }

            int myValue = item_.ItemValue;            
            if (myValue == 0) {
                return true;
            }            

            foreach (DataItemsChannel diChan in LogicalDevicesData) {
                if (diChan == null) {
                    continue;
                }
                if (diChan.Channel == channelNum_) {
                    continue;
                }

                int otherPrimAddr = GetHeatComMBusPrimAddr(diChan);
                if (otherPrimAddr <= 0) {
                    continue;
                }
                if (otherPrimAddr == myValue) {
                    item_.MarkErroneous(errDouble);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The empty/zero test and the duplicate search over all logical devices are done by
        /// SerialNumberChecker, which gets this item's channel number. On failure the item is
        /// marked with the matching message and false is returned.
        /// </summary>
        public bool CheckSerialNumber(int channelNum_, DataItemHeatSerialNumberBase item_) {
            string errEmpty = MultiLangBase<Taldetec.Api.ml>.ml_string(108, "The serial number must neither be empty nor 0");
            string errDouble = MultiLangBase<Taldetec.Api.ml>.ml_string(106, "The serial numbers for the logical devices must be unique");
            if (item_ == null) {
                return true;
            }            
            
            if (DataItemsChannel.IsValid(channelNum_) == false) {
                return true;
            }

            bool valueValid = SerialNumberChecker.CheckIfValid(item_);
            if (valueValid == false) {
                item_.MarkErroneous(errEmpty);
                return false;
            }            

            int checkModulo = item_.ItemValue;
            SerialNumberChecker checker = new SerialNumberChecker(LogicalDevicesData);
            bool alreadyExists = checker.CheckIfNumberAlreadyExists(checkModulo, channelNum_);
            if (alreadyExists) {
                item_.MarkErroneous(errDouble);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds an empty heat set with the same plugin and device ids, and fills it through
        /// FillCompatibleSet only when initFill_ is set.
        /// </summary>
        public override DataItemsSet CreateCompatibleSet(bool initFill_) {
            Device.Data.DataItemDeviceConfiguration.DeviceDataItems diSet = new DeviceDataItemsHeat(PluginId, DeviceId);
            if (initFill_) {
                diSet = FillCompatibleSet((DeviceDataItemsSet) diSet) as Device.Data.DataItemDeviceConfiguration.DeviceDataItems;
            }
            return diSet;
        }

        /// <summary>
        /// Returns the result of Clone on the heat identity, cast with as, so it is null if the
        /// clone is not an AlbatrosIdHeat.
        /// </summary>
        public AlbatrosIdHeat GetAlbatrosId() {
            AlbatrosIdHeat diAlbatrosIdHeat = AlbatrosIdSpecific;
            return diAlbatrosIdHeat.Clone() as AlbatrosIdHeat;
        }
    }
}
