/*
 * Applies walk-by and RF radio settings to a device's configuration data items. Every value is
 * written to a write set and, when a memory image (DataStorage) is supplied, to that image as
 * well. Each setter finds its item in the write set. When the item is missing, the setter creates
 * it and copies the category from the matching item in the read set. Getters look in the write set
 * first and fall back to the read set. The bit-field setters read the current RF configuration
 * word, change their bits, and write the whole word back through SetRfConfigValue. Per-channel
 * counts come from the memory image when there is one, and otherwise from the data items that are
 * present.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.Transformers
{
    public class LowLevelRadioStuff
    {
        /// <summary>
        /// Only used to warn when a walk-by day count or seasons-left item cannot be created for an
        /// id.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(LowLevelRadioStuff));
        /// <summary>
        /// Never null, because the constructor throws otherwise. It supplies categories for newly
        /// created items and is the fallback for lookups.
        /// </summary>
        readonly DataItemsSet _readData;
        /// <summary>
        /// Items are updated or added here. It is the same reference as _readData when no write set
        /// is given; the reference comparisons below then skip the second lookup in the same set.
        /// </summary>
        readonly DataItemsSet _writeData;

        /// <summary>
        /// Optional memory image. When it is non-null, setters mirror their values into it, and the
        /// channel counts are taken from it instead of from the data items.
        /// </summary>
        readonly DataStorage _writeStorage = null;

        /// <summary>
        /// Passing only a read set makes all edits land in that same set, since the write set falls
        /// back to it.
        /// </summary>
        public LowLevelRadioStuff(DataItemsSet readData_, DataItemsSet writeData_ = null, DataStorage writeStorage_ = null)
        {
            if (readData_ == null) {
                throw new ArgumentNullException("readData_");
            }
            _readData = readData_;

            if (writeData_ != null) {
                _writeData = writeData_;
            }
            else {
                _writeData = _readData;
            }
            _writeStorage = writeStorage_;
        }

        /// <summary>
        /// Returns the item from the write set if present, otherwise from the read set when that is
        /// a different set, otherwise null.
        /// </summary>
        private DataItem Find(EDataItem id_)
        {
            var item = _writeData.Find(id_);
            if (item == null && _readData != _writeData) {
                item = _readData.Find(id_);
            }
            return item;
        }

        /// <summary>
        /// Searches the write set only, with no read-set fallback. Returns null rather than an
        /// empty list when no id matches, so every caller checks for null. Items that are not
        /// DataItemValueBase are skipped, and results keep the order of ids_.
        /// </summary>
        private IList<DataItemValueBase> FindAll(params EDataItem[] ids_)
        {
            IList<DataItemValueBase> items = null;
            DataItemValueBase rItem;
            foreach (var id in ids_) {
                rItem= _writeData.Find(id) as DataItemValueBase;
                if (rItem == null) {
                    continue;
                }

                if (items == null) {
                    items = new List<DataItemValueBase>(5);
                }

                items.Add(rItem);
            }

            return items;
        }

        /// <summary>
        /// Same write-then-read fallback as Find, but over several ids. Which of several present
        /// ids wins is left to DataItemsSet.FindAnyOf.
        /// </summary>
        private DataItem FindAnyOf(params EDataItem[] ids_)
        {
            var item = _writeData.FindAnyOf(ids_);
            if (item == null && _readData != _writeData) {
                item = _readData.FindAnyOf(ids_);
            }
            return item;
        }

        /// <summary>
        /// A call with a single id binds to this overload, not the params one, because C# prefers
        /// the normal form over the expanded form.
        /// </summary>
        public bool ExistsDataItem(EDataItem id_)
        {
            return Find(id_) != null;
        }

        /// <summary>
        /// True when at least one of the ids exists in either set.
        /// </summary>
        public bool ExistsDataItem(params EDataItem[] ids_)
        {
            return FindAnyOf(ids_) != null;
        }

        /// <summary>
        /// Returns the write-set item typed as the walk-by delay-days base type.
        /// </summary>
        public DataItemWalkbyDelayDaysBase SetWbDelayDays(int delayDays_)
        {
            // Without a memory image the write item receives the new value, and is created when
            // missing. With one, only the image receives it: its callers pass the image's days,
            // 12 times the item's months in monthly walk-by mode, and the write item is only looked
            // up and returned, null when the write set has no such item.
            DataItemWalkbyDelayDaysW dataItemW = _writeData.Find(EDataItem.virtWalkbyDelayDaysW) as DataItemWalkbyDelayDaysW;
            if (_writeStorage != null) {
                MbusValueRamInteger mbus = new MbusValueRamInteger(delayDays_);
                _writeStorage.SetWalkbyDelayDays(mbus);
            }
            else if (dataItemW == null) {
                DataItem dataItemR = _readData.Find(EDataItem.virtWalkbyDelayDaysW);
                // The new item takes the category of the same id in the read set when one exists;
                // otherwise the category is null. It is created without an owner.
                dataItemW = new DataItemWalkbyDelayDaysW(null, delayDays_, true, dataItemR != null ? dataItemR.Category : null);
                _writeData.Add(dataItemW);
            }
            else {
                dataItemW.ItemValue = delayDays_;
            }
            return dataItemW;
        }

        /// <summary>
        /// Stores the start hour in the write item, creating the item if needed, and then refreshes
        /// the memory image from that item.
        /// </summary>
        public DataItemWalkbyHoursBase SetWbStartStopHour(int startHourGui_)
        {
            DataItemWalkbyHoursW dataItemW = _writeData.Find(EDataItem.virtWalkByHoursW) as DataItemWalkbyHoursW;

            if (dataItemW == null) {
                DataItemCategory cat = null;
                // When the sets are distinct, a missing read item is an error here, unlike
                // SetWbDaysPerSeason, which tolerates it with a null category. When the sets are
                // the same, the item is created with a null category.
                if (_readData != _writeData) {
                    DataItemWalkbyHoursW dataItemR = null;
                    dataItemR = _readData.Find(EDataItem.virtWalkByHoursW) as DataItemWalkbyHoursW;
                    if (dataItemR == null) {
                        throw new ArgumentException("WalkByHoursVirtualW");
                    }
                    cat = dataItemR.Category;
                }

                dataItemW = new DataItemWalkbyHoursW(null, startHourGui_, true, cat);
                _writeData.Add(dataItemW);
            }
            else {
                dataItemW.ItemValue = startHourGui_;
            }

            // Called after the item already holds the new value, since the item itself, not the
            // raw hour, is handed to the radio helper.
            if (_writeStorage != null) {
                Radio.CommonRadio.UpdateWalkByHours(dataItemW, _writeStorage);
            }

            return dataItemW;
        }

        /// <summary>
        /// Creates or updates the days-per-season write item, then passes the plain int to the
        /// memory image.
        /// </summary>
        public DataItemWalkbyDaysPerSaisonBase SetWbDaysPerSeason(int daysPerSeason_)
        {
            var dataItemIW = _writeData.Find(EDataItem.virtDaysPerSaisonIW) as DataItemWalkbyDaysPerSaisonIW;

            if (dataItemIW == null) {
                DataItemCategory cat = null;

                if (_readData != _writeData) {
                    var dataItemR = _readData.Find(EDataItem.virtDaysPerSaisonIW) as DataItemWalkbyDaysPerSaisonIW;
                    if (dataItemR != null) {
                        cat = dataItemR.Category;
                    }
                }

                dataItemIW = new DataItemWalkbyDaysPerSaisonIW(null, daysPerSeason_, true, cat);
                _writeData.Add(dataItemIW);
            }
            else {
                dataItemIW.ItemValue = daysPerSeason_;
            }

            if (_writeStorage != null) {
                _writeStorage.SetWalkbyDaysPerSaison(daysPerSeason_);
            }

            return dataItemIW;
        }

        /// <summary>
        /// Sets seasons-left on every channel, from the default channel up to the channel count.
        /// With isMinValue_ a value is never lowered: each target keeps the larger of its current
        /// value and seasonsLeft_. Returns the item of the last processed channel, which can be
        /// null if its creation failed.
        /// </summary>
        public DataItemWalkbySaisonsLeftBase SetWbSeasonsLeft(int seasonsLeft_, bool isMinValue_)
        {
            int aSeasonsLeft = seasonsLeft_;
            // Comes from the memory image when present, otherwise from the seasons-left items
            // found.
            ushort numSeasonsLeft = GetNumWbSeasonsLeft();
            EDataItem id = (EDataItem)(-1);
            DataItemWalkbySaisonsLeftBase dataItem = null;

            int i = -1;   // first loop handles 'default' nConfigIndex_
            if (numSeasonsLeft > 0) {
                i = 0;
            }
            // With a count of 0 the loop runs once with i = -1 (default channel,
            // virtSeasonsLeftIW). With a count of 3 it runs for i = 0, 1, 2 (IW, IIW, IIIW). Only
            // four ids are mapped, so a count above 4 stops at i = 4.
            for (; i < numSeasonsLeft; i++) {
                id = (EDataItem)(-1);

                // select config index / channel number
                switch (i) {
                    case -1:
                    case 0:
                        id = EDataItem.virtSeasonsLeftIW;
                        break;
                    case 1:
                        id = EDataItem.virtSeasonsLeftIIW;
                        break;
                    case 2:
                        id = EDataItem.virtSeasonsLeftIIIW;
                        break;
                    case 3:
                        id = EDataItem.virtSeasonsLeftIVW;
                        break;
                }

                // maybe out of ID range
                if (id == (EDataItem)(-1)) {
                    break;
                }

                dataItem = _writeData.Find(id) as DataItemWalkbySaisonsLeftBase;

                if (dataItem == null) {
                    // create new item - first give it a value
                    DataItemCategory cat = null;
                    // Falls back from the channel's own id to the default and legacy ids, so a new
                    // channel item can still take a category and a floor value. Example:
                    // seasonsLeft_ 2, read item 5, isMinValue_ true, so the item is created with
                    // 5.
                    DataItemWalkbySaisonsLeftBase itemR = _readData.FindAnyOf(id, EDataItem.virtSeasonsLeftIW, EDataItem.AmrConfigIholdSeasons, EDataItem.virtSeasonsLeftW) as DataItemWalkbySaisonsLeftBase;
                    if (itemR != null) {
                        cat = itemR.Category;
                        if (isMinValue_) {
                            aSeasonsLeft = Math.Max(aSeasonsLeft, itemR.ItemValue);
                        }
                    }
                    dataItem = DataItemWalkbySaisonsLeftBase.CreateNewDataItem(id, null, aSeasonsLeft, true, cat);

                    // A failed creation only logs a warning; the loop goes on to the next channel.
                    if (dataItem != null) {
                        _writeData.Add(dataItem);
                    }
                    else {
                        _log.WarnFormat("Unable to create DataItemWalkbySaisonsLeft for Id = {0}", id);
                    }
                }
                else {
                    if (isMinValue_) {
                        aSeasonsLeft = Math.Max(aSeasonsLeft, dataItem.ItemValue);
                    }
                    dataItem.ItemValue = aSeasonsLeft;
                }

                // Only for the default channel (i is -1 or 0). The legacy write items
                // virtSeasonsLeftW and AmrConfigIholdSeasons are kept in step, using seasonsLeft_
                // raised only against each item's own value.
                if (i <= 0) {
                    IList<DataItemValueBase> dis = FindAll(EDataItem.virtSeasonsLeftW, EDataItem.AmrConfigIholdSeasons);
                    if (dis != null) {
                        foreach (var di in dis) {
                            DataItemWalkbySaisonsLeftBase item = di as DataItemWalkbySaisonsLeftBase;
                            if (item != null) {
                                if (isMinValue_) {
                                    item.ItemValue = Math.Max(seasonsLeft_, item.ItemValue);
                                }
                                else {
                                    item.ItemValue = seasonsLeft_;
                                }
                            }
                        }
                    }
                }

                // also update the Mbus storage
                if (_writeStorage != null) {
                    // The image value is worked out afresh from seasonsLeft_ and the image's own
                    // stored value for index i, independent of the data items. Example: stored 4,
                    // requested 2, isMinValue_ true, so 4 is written. If the stored value is null
                    // or invalid, 2 is written.
                    aSeasonsLeft = seasonsLeft_;
                    if (isMinValue_) {
                        MbusValue mv = _writeStorage.GetWalkbySaisonsLeft(i);
                        if (mv != null && mv.Valid) {
                            aSeasonsLeft = (int)mv.DataValue;
                            aSeasonsLeft = Math.Max(aSeasonsLeft, seasonsLeft_);
                        }
                    }
                    _writeStorage.SetWalkbySaisonsLeft(aSeasonsLeft, i);
                }
            }
            return dataItem;
        }

        /// <summary>
        /// Sets the walk-by day count of one channel in the write set and the memory image. With
        /// isMinValue_ each target keeps the larger of its current value and dayCount_.
        /// </summary>
        public DataItemWalkbyDayCountBase SetWbDayCount(int dayCount_, bool isMinValue_, int chanNum_)
        {
            ushort uWbDayCounts = GetNumWbDayCounts();

            EDataItem nEDataItemID = (EDataItem)(-1);
            DataItemWalkbyDayCountBase dataItem = null;

            // The count is unsigned, so this only matches zero. The channel is then forced to -1,
            // and that -1 is also the index passed to the memory image below.
            if (uWbDayCounts <= 0) {
                // no Walk By Day Count data items at all, so take first Day Count - irrespective of chanNum_
                nEDataItemID = EDataItem.virtDayCountI;
                chanNum_ = -1;
            }
            else {
                switch (chanNum_) {
                    case -1:
                    case 0:
                        nEDataItemID = EDataItem.virtDayCountI;
                        break;
                    case 1:
                        nEDataItemID = EDataItem.virtDayCountII;
                        break;
                    case 2:
                        nEDataItemID = EDataItem.virtDayCountIII;
                        break;
                    case 3:
                        nEDataItemID = EDataItem.virtDayCountIV;
                        break;

                    // Any other channel leaves the id at -1, so the write-set lookup is skipped
                    // and creation is attempted with that id.
                    default:
                        break;
                }
            }

            // maybe out of ID range
            if (nEDataItemID != (EDataItem)(-1)) {
                dataItem = _writeData.Find(nEDataItemID) as DataItemWalkbyDayCountBase;
            }

            int aDayCount = dayCount_;
            if (dataItem != null) {
                if (isMinValue_) {
                    aDayCount = Math.Max(dayCount_, dataItem.ItemValue);
                }
                dataItem.ItemValue = aDayCount;
            }
            else {
                DataItemCategory cat = null;
                // Falls back from the channel's id to the default and legacy day-count ids. The
                // read item supplies the category and, with isMinValue_, the floor. Example:
                // dayCount_ 10, read item 30, so the item is created with 30.
                DataItemWalkbyDayCountBase itemR = _readData.FindAnyOf(nEDataItemID, EDataItem.virtDayCountI, EDataItem.virtDayCountW, EDataItem.AmrConfigDayCounts) as DataItemWalkbyDayCountBase;
                if (itemR != null) {
                    cat = itemR.Category;

                    if (isMinValue_) {
                        aDayCount = Math.Max(dayCount_, itemR.ItemValue);
                    }
                }
                // create new item - first give it a value
                dataItem = DataItemWalkbyDayCountBase.CreateNewDataItem(nEDataItemID, null, aDayCount, true, cat);

                if (dataItem != null) {
                    _writeData.Add(dataItem);
                }
                else {
                    _log.WarnFormat("Unable to create DataItemWalkbyDayCount for Id = {0}", nEDataItemID);
                }
            }

            // if dayCount is set - the default dayCount should also be set
            if (chanNum_ <= 0) {
                IList<DataItemValueBase> dis = FindAll(EDataItem.virtDayCountW, EDataItem.AmrConfigDayCounts);
                if (dis != null) {
                    foreach (var di in dis) {
                        DataItemWalkbyDayCountBase item = di as DataItemWalkbyDayCountBase;
                        if (item != null) {
                            aDayCount = dayCount_;
                            if (isMinValue_) {
                                aDayCount = Math.Max(dayCount_, item.ItemValue);
                            }
                            item.ItemValue = aDayCount;
                        }
                    }
                }
            }

            if (_writeStorage != null) {
                // Like seasons-left, the image value is recomputed from dayCount_ and the image's
                // current value for this channel. Example: image 7, dayCount_ 5, isMinValue_ true,
                // so 7 is written.
                aDayCount = dayCount_;
                if (isMinValue_) {
                    MbusValue mv = _writeStorage.GetWalkbyDayCount(chanNum_);
                    if (mv != null && mv.Valid) {
                        aDayCount = Math.Max(dayCount_, (int)mv.DataValue);
                    }
                }
                _writeStorage.SetWalkbyDayCount(aDayCount, chanNum_);
            }
            return dataItem;
        }

        /// <summary>
        /// Sets the day count on every channel. With a count of 0 there is still exactly one call,
        /// for channel -1; with a count of 3 the calls are for channels 0, 1 and 2. The loop does
        /// not stop at a failure, so later channels are still set even when the result is false.
        /// </summary>
        public bool SetWbDayCount(int dayCount_, bool isMinValue_)
        {
            // set all available day counts, at least one day count found
            int i = -1;
            ushort uWbDayCounts = GetNumWbDayCounts();
            if (uWbDayCounts > 0) {
                i = 0;
            }

            bool success = true;

            for (; i < uWbDayCounts; i++) {
                if (SetWbDayCount(dayCount_, isMinValue_, i) == null) {
                    success = false; // if one fails, take it that they all fail
                }
            }

            return success;
        }

        /// <summary>
        /// Creates or updates the OMS transmission-period write item, copying the read item's
        /// category when there is one, then mirrors the period into the memory image.
        /// </summary>
        public DataItemOmsTransmitPeriodeBase SetOmsTransmitPeriod(int period_)
        {
            DataItemOmsTransmitPeriodeIW dataItemIW = _writeData.Find(EDataItem.TransmissionPeriodIW) as DataItemOmsTransmitPeriodeIW;

            if (dataItemIW == null) {
                DataItemCategory cat = null;

                if (_readData != _writeData) {
                    var dataItemR = _readData.Find(EDataItem.TransmissionPeriodIW) as DataItemOmsTransmitPeriodeIW;
                    if (dataItemR != null) {
                        cat = dataItemR.Category;
                    }
                }

                dataItemIW = new DataItemOmsTransmitPeriodeIW(null, period_, true, cat);
                _writeData.Add(dataItemIW);
            }
            else {
                dataItemIW.ItemValue = period_;
            }

            if (_writeStorage != null) {
                MbusValueRamInteger mv = new MbusValueRamInteger(period_);

                _writeStorage.SetOmsTransmitPeriode(mv);
            }

            return dataItemIW;
        }

        /// <summary>
        /// Same create-or-update pattern as SetOmsTransmitPeriod, for the OMS walk-by average
        /// transmit period.
        /// </summary>
        public DataItemOmsWbAverageTransmitPeriodIW SetOmsWbAverageTransmitPeriod(int period_)
        {
            DataItemOmsWbAverageTransmitPeriodIW dataItemIW = _writeData.Find(EDataItem.OmsWbAverageTransmitPeriodIW) as DataItemOmsWbAverageTransmitPeriodIW;

            if (dataItemIW == null) {
                DataItemCategory cat = null;

                if (_readData != _writeData) {
                    var dataItemR = _readData.Find(EDataItem.OmsWbAverageTransmitPeriodIW) as DataItemOmsWbAverageTransmitPeriodIW;
                    if (dataItemR != null) {
                        cat = dataItemR.Category;
                    }
                }

                dataItemIW = new DataItemOmsWbAverageTransmitPeriodIW(null, period_, true, cat);
                _writeData.Add(dataItemIW);
            }
            else {
                dataItemIW.ItemValue = period_;
            }

            if (_writeStorage != null) {
                MbusValueRamInteger mv = new MbusValueRamInteger(period_);

                _writeStorage.SetOmsWbAverageTransmitPeriod(mv);
            }

            return dataItemIW;
        }

        /// <summary>
        /// Same create-or-update pattern, for the walk-by average transmit period.
        /// </summary>
        public DataItemWbAverageTransmitPeriodIW SetWbAverageTransmitPeriod(int period_)
        {
            DataItemWbAverageTransmitPeriodIW dataItemIW = _writeData.Find(EDataItem.WbAverageTransmitPeriodIW) as DataItemWbAverageTransmitPeriodIW;

            if (dataItemIW == null) {
                DataItemCategory cat = null;

                if (_readData != _writeData) {
                    var dataItemR = _readData.Find(EDataItem.WbAverageTransmitPeriodIW) as DataItemWbAverageTransmitPeriodIW;
                    if (dataItemR != null) {
                        cat = dataItemR.Category;
                    }
                }

                dataItemIW = new DataItemWbAverageTransmitPeriodIW(null, period_, true, cat);
                _writeData.Add(dataItemIW);
            }
            else {
                dataItemIW.ItemValue = period_;
            }

            if (_writeStorage != null) {
                MbusValueRamInteger mv = new MbusValueRamInteger(period_);

                _writeStorage.SetWbAverageTransmitPeriod(mv);
            }

            return dataItemIW;
        }

        /// <summary>
        /// The raw bits are converted by KnownMode, with None passed as the fallback value, and the
        /// enum overload does the rest.
        /// </summary>
        public DataItemBitsRFRadioSystem SetBitsRfRadioSys(int bitsRfRadioSys_)
        {
            DataItemBitsRFRadioSystem.ERadioSystem eRadioSys = DataItemBitsRFRadioSystem.KnownMode(bitsRfRadioSys_, DataItemBitsRFRadioSystem.ERadioSystem.None);

            return SetRfRadioSys(eRadioSys);
        }

        /// <summary>
        /// Clears bits 0, 1 and 3 of the RF configuration word (mask 0x000B), then ORs in the enum
        /// value. Example: 0x800F becomes 0x8004, and with value 0x0002 it becomes 0x8006. If the
        /// current configuration item is invalid, GetRfConfig yields 0, so the new word starts from
        /// 0.
        /// </summary>
        public DataItemBitsRFRadioSystem SetRfRadioSys(DataItemBitsRFRadioSystem.ERadioSystem eRadioSys_)
        {
            // set write- rfConfig - and the active rf config value also
            int aRfConfig = GetRfConfig();
            // remove first
            aRfConfig &= ~0x0008;   // remove bit 3
            aRfConfig &= ~0x0001;   // remove bit 0
            aRfConfig &= ~0x0002;   // remove bit 1

            // set new
            aRfConfig |= (int)eRadioSys_;    // add flag

            // Throws when the write set has no RF_ConfigurationW item, before the radio-system
            // item is touched.
            SetRfConfigValue(aRfConfig);

            // bit radio settings does not have to be there explisitly, but is expected to be there
            DataItemBitsRFRadioSystem dataItem = null;
            // The item is found by type, not by id; the first item of that type in the write set
            // is used.
            foreach (var di in _writeData) {
                dataItem = di as DataItemBitsRFRadioSystem;
                if (dataItem != null) {
                    break;
                }
            }

            if (dataItem == null) {
                DataItemCategory cat = null;
                if (_readData != _writeData) {
                    foreach (var di in _readData) {
                        DataItemBitsRFRadioSystem item = di as DataItemBitsRFRadioSystem;
                        if (item != null) {
                            cat = item.Category;
                            break;
                        }
                    }
                }

                dataItem = new DataItemBitsRFRadioSystem(null, eRadioSys_, true, cat);

                _writeData.Add(dataItem);
            }
            else {
                dataItem.ItemValue = (int)eRadioSys_;
            }

            // update the owner (rf config parameter)
            if (dataItem.Owner != null) {
                dataItem.Owner.Modified = true;
            }

            return dataItem;
        }


        /// <summary>
        /// Sets or clears bit 15 (0x8000) of the RF configuration word. Example: 0x0003 in monthly
        /// mode becomes 0x8003; any other mode clears the bit.
        /// </summary>
        public DataItemBitRFMonthlyWalkByMode SetBitRfMonthlyWb(DataItemBitRFMonthlyWalkByMode.EWalkByMode wbMode_)
        {
            int aRfConfig = GetRfConfig();

            if (wbMode_ == DataItemBitRFMonthlyWalkByMode.EWalkByMode.Monthly) {
                aRfConfig |= 0x8000;
            }
            else {
                aRfConfig &= ~0x8000;
            }

            SetRfConfigValue(aRfConfig);

            // fetch the data item - create it cloned from read data item if needed
            var dataItem = _writeData.Find(EDataItem.RF_MonthlyWalkByModeBit) as DataItemBitRFMonthlyWalkByMode;
            if (dataItem == null) {
                DataItemBitRFMonthlyWalkByMode cloned = null;
                if (_readData != _writeData) {
                    cloned = _readData.Find(EDataItem.RF_MonthlyWalkByModeBit) as DataItemBitRFMonthlyWalkByMode;
                }
                // The configuration word has already been written by this point. The throw happens
                // when the write set lacks the item and either the sets are the same or the read
                // set lacks it too.
                if (cloned == null) {
                    throw new ArgumentException("RF_MonthlyWalkByModeBit");
                }

                // The new item copies the read item's bit position and category, and takes its
                // permanent walk-by flag from the write set.
                dataItem = new DataItemBitRFMonthlyWalkByMode(null, cloned.BitPosition, (wbMode_ == DataItemBitRFMonthlyWalkByMode.EWalkByMode.Monthly), true, _writeData.IsWalkByPermanent(), cloned.Category);
                _writeData.Add(dataItem);
            }
            else {
                // The enum value itself is stored, not the 0x8000 bit.
                dataItem.ItemValue = (int)wbMode_;
            }

            return dataItem;
        }

        /// <summary>
        /// Clears the monthly bit by passing Yearly.
        /// </summary>
        public DataItemBitRFMonthlyWalkByMode SetWbYearly()
        {
            DataItemBitRFMonthlyWalkByMode dataItem = SetBitRfMonthlyWb(DataItemBitRFMonthlyWalkByMode.EWalkByMode.Yearly);

            return dataItem;
        }

        /// <summary>
        /// Sets the monthly bit.
        /// </summary>
        public DataItemBitRFMonthlyWalkByMode SetWbMonthly()
        {
            DataItemBitRFMonthlyWalkByMode dataItem = SetBitRfMonthlyWb(DataItemBitRFMonthlyWalkByMode.EWalkByMode.Monthly);

            return dataItem;
        }

        /// <summary>
        /// Every bit-field setter in this class writes through here. The item must already exist in
        /// the write set, with no read-set fallback and no creation, otherwise an ArgumentException
        /// is thrown. The memory image receives the same integer.
        /// </summary>
        public DataItemRFConfigurationBase SetRfConfigValue(int rfConfigVal_)
        {
            // get the data item
            DataItemRFConfigurationIW dataItemIW = _writeData.Find(EDataItem.RF_ConfigurationW) as DataItemRFConfigurationIW;
            if (dataItemIW == null) {
                throw new ArgumentException("RFConfigurationBitsContainerIW");
            }

            dataItemIW.ItemValue = rfConfigVal_;

            if (_writeStorage != null) {
                MbusValueRamInteger mv = new MbusValueRamInteger(rfConfigVal_);

                _writeStorage.SetRfConfig(mv);
            }

            return dataItemIW;
        }

        /// <summary>
        /// Clears bits 8 to 14 (mask 0x7F00) and sets one bit per flagged day: Sunday 0x0100, then
        /// Monday 0x0200 through Saturday 0x4000. Example: Monday|Sunday gives 0x0300. A zero
        /// argument leaves all seven bits cleared, and flags without a case add nothing.
        /// </summary>
        public void SetTransmissionFreeDays(DataItemRFNoWalkByDaysVirtual.ENoDay noDays_)
        {
            // set write- rfConfig - and the active rf config value also
            int aRfConfig = GetRfConfig();
            // remove first
            aRfConfig &= ~0x7f00;

            // set new
            if (noDays_ != 0)
            {
                foreach (DataItemRFNoWalkByDaysVirtual.ENoDay day in EnumExtensions.GetIndividualFlags(noDays_))
                {
                    Object ob = (Object)day;
                    switch ((DataItemRFNoWalkByDaysVirtual.ENoDay)ob)
                    {
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Monday:
                            aRfConfig |= 0x0200;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Tuesday:
                            aRfConfig |= 0x0400;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Wednesday:
                            aRfConfig |= 0x0800;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Thursday:
                            aRfConfig |= 0x1000;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Friday:
                            aRfConfig |= 0x2000;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Saturday:
                            aRfConfig |= 0x4000;
                            break;
                        case DataItemRFNoWalkByDaysVirtual.ENoDay.Sunday:
                            aRfConfig |= 0x0100;
                            break;
                    }
                }
            }

            SetRfConfigValue(aRfConfig);

            // may not exist, then try to create from mbus read
            var dataItem = _writeData.Find(EDataItem.RF_NoWalkByDaysVirtual) as DataItemRFNoWalkByDaysVirtual;
            // Like the monthly bit, a missing read item throws after the configuration word has
            // already been written.
            if (dataItem == null) {
                DataItemCategory cat = null;
                DataItemRFNoWalkByDaysVirtual.EWbDays rcType;

                if (_readData != _writeData) {
                    DataItemRFNoWalkByDaysVirtual dataItemR = null;
                    dataItemR = _readData.Find(EDataItem.RF_NoWalkByDaysVirtual) as DataItemRFNoWalkByDaysVirtual;
                    if (dataItemR == null) {
                        throw new ArgumentException("RF_NoWalkByDaysVirtual");
                    }
                    cat = dataItemR.Category;
                }

                // The radio-mode check is made on the write set: RC_B when it reports mode C,
                // otherwise RC_A.
                if (_writeData.IsRadioModeC())
                {
                    rcType = DataItemRFNoWalkByDaysVirtual.EWbDays.RC_B;
                }
                else
                {
                    rcType = DataItemRFNoWalkByDaysVirtual.EWbDays.RC_A;
                }


                // The item keeps the day flags as given, separate from the bit layout built above
                // for the configuration word.
                dataItem = new DataItemRFNoWalkByDaysVirtual(null, (int)noDays_, true, cat, rcType);
                _writeData.Add(dataItem);
            }
            else {
                dataItem.ItemValue = (int)noDays_;
            }

            // update the owner (rf config parameter)
            if (dataItem.Owner != null) {
                dataItem.Owner.Modified = true;
            }
        }

        /// <summary>
        /// Passing 0 clears bits 8 to 14 and sets the no-walk-by-days item to 0.
        /// </summary>
        public void ResetAllTransmissionFreeDays()
        {
            SetTransmissionFreeDays(0);
        }

        /// <summary>
        /// Reads RF_Configuration or OmsConfig, in the write set first and then the read set,
        /// whereas SetRfConfigValue writes RF_ConfigurationW. Throws when neither is found. An
        /// invalid item leaves the ref value unchanged, and the method returns true whenever it
        /// does not throw.
        /// </summary>
        public bool GetRfConfig(ref int rfConfigVal_)
        {
            // get the data item
            DataItemRFConfigurationBase dataItem = FindAnyOf(EDataItem.RF_Configuration, EDataItem.OmsConfig) as DataItemRFConfigurationBase;

            if (dataItem == null) {
                throw new ArgumentException("RFConfigurationBitsContainer");
            }

            if (dataItem.Valid) {
                rfConfigVal_ = dataItem.ItemValue;
            }

            return true;
        }

        /// <summary>
        /// Starts from 0, so an invalid configuration item yields 0. Still throws when no
        /// configuration item exists.
        /// </summary>
        public int GetRfConfig()
        {
            int rfConfigVal = 0;
            GetRfConfig(ref rfConfigVal);
            return rfConfigVal;
        }

        /// <summary>
        /// The incoming value, converted by KnownMode, serves as the fallback. It is written back
        /// only when a radio-system item was found, so on false the caller's value is untouched.
        /// </summary>
        public bool GetBitsRfRadioSys(ref int bitsRfRadioSys_)
        {
            DataItemBitsRFRadioSystem.ERadioSystem eRadioSystem = DataItemBitsRFRadioSystem.KnownMode(bitsRfRadioSys_, DataItemBitsRFRadioSystem.ERadioSystem.None);

            bool success = GetRfRadioSys(ref eRadioSystem);
            if (success) {
                bitsRfRadioSys_ = (int)eRadioSystem;
            }

            return success;
        }

        /// <summary>
        /// Searches by type in the write set, then in the read set. Finding an item counts as
        /// success even when it is invalid; in that case the ref keeps its value. A valid value
        /// goes through KnownMode, with the current ref as the fallback.
        /// </summary>
        public bool GetRfRadioSys(ref DataItemBitsRFRadioSystem.ERadioSystem eRadioSys_)
        {
            DataItemBitsRFRadioSystem dataItem = null;
            foreach (var di in _writeData) {
                dataItem = di as DataItemBitsRFRadioSystem;
                if (dataItem != null) {
                    break;
                }
            }
            if (dataItem == null && _readData != _writeData) {
                foreach (var di in _readData) {
                    dataItem = di as DataItemBitsRFRadioSystem;
                    if (dataItem != null) {
                        break;
                    }
                }
            }

            bool success = false;

            if (dataItem != null) {
                success = true; // found it, just set below return value
                if (dataItem.Valid) {
                    eRadioSys_ = DataItemBitsRFRadioSystem.KnownMode(dataItem.ItemValue, eRadioSys_);
                }
            }

            return success;
        }

        /// <summary>
        /// Without a memory image, the count is the number of channel II to IV items in the write
        /// set only, plus one if any default day-count id exists in either set. Example: the write
        /// set holds virtDayCountW and virtDayCountII, so the result is 2.
        /// </summary>
        public ushort GetNumWbDayCounts()
        {
            ushort uNumWbDayCounts = 0;

            if (_writeStorage != null) {
                uNumWbDayCounts = _writeStorage.GetNumWalkbyDayCounts();
            }
            else {
                var dis = FindAll(EDataItem.virtDayCountII, EDataItem.virtDayCountIII, EDataItem.virtDayCountIV);
                if (dis != null) {
                    uNumWbDayCounts = (ushort)dis.Count;
                }

                var di = FindAnyOf(EDataItem.virtDayCountI, EDataItem.virtDayCountW, EDataItem.AmrConfigDayCounts) as DataItemValueBase;
                if (di != null) {
                    uNumWbDayCounts++;  // add first DataItem
                }
            }

            return uNumWbDayCounts;
        }

        /// <summary>
        /// Channel 0 or below, or a count of zero, reads the default ids. Channels 1 to 3 read
        /// their own item. Higher channels find nothing and return false. A found but invalid item
        /// returns true and leaves dayCount_ unchanged.
        /// </summary>
        public bool GetWbDayCount(ref int dayCount_, int channelNum_)
        {
            ushort uNumWbDayCounts = GetNumWbDayCounts();
            DataItemWalkbyDayCountBase dataItem = null;
            if (uNumWbDayCounts <= 0 || channelNum_ <= 0) {
                dataItem = FindAnyOf(EDataItem.virtDayCountI, EDataItem.virtDayCountW, EDataItem.AmrConfigDayCounts) as DataItemWalkbyDayCountBase;
            }
            else if (channelNum_ == 1) {
                dataItem = Find(EDataItem.virtDayCountII) as DataItemWalkbyDayCountBase;
            }
            else if (channelNum_ == 2) {
                dataItem = Find(EDataItem.virtDayCountIII) as DataItemWalkbyDayCountBase;
            }
            else if (channelNum_ == 3) {
                dataItem = Find(EDataItem.virtDayCountIV) as DataItemWalkbyDayCountBase;
            }

            bool success = false;
            if (dataItem != null) {
                success = true;
                if (dataItem.Valid) {
                    dayCount_ = dataItem.ItemValue;
                }
            }

            return success;
        }

        /// <summary>
        /// Same counting rule as GetNumWbDayCounts, applied to the seasons-left ids.
        /// </summary>
        public ushort GetNumWbSeasonsLeft()
        {
            ushort uNumWbSeasonsLeft = 0;
            if (_writeStorage != null) {
                uNumWbSeasonsLeft = _writeStorage.GetNumWalkbySaisonsLeft();
            }
            else {
                var dis = FindAll(EDataItem.virtSeasonsLeftIIW, EDataItem.virtSeasonsLeftIIIW, EDataItem.virtSeasonsLeftIVW);
                if (dis != null) {
                    uNumWbSeasonsLeft = (ushort)dis.Count;
                }

                var di = FindAnyOf(EDataItem.virtSeasonsLeftIW, EDataItem.virtSeasonsLeftW, EDataItem.AmrConfigIholdSeasons) as DataItemValueBase;
                if (di != null) {
                    uNumWbSeasonsLeft++;  // add first DataItem
                }
            }

            return uNumWbSeasonsLeft;
        }

        /// <summary>
        /// Channel selection and the return rules mirror GetWbDayCount.
        /// </summary>
        public bool GetWbSeasonsLeft(ref int seasonsLeft_, int channelNum_)
        {
            ushort uNumWbSeasonsLeft = GetNumWbSeasonsLeft();
            DataItemWalkbySaisonsLeftBase dataItem = null;

            if (uNumWbSeasonsLeft <= 0 || channelNum_ <= 0) {
                dataItem = FindAnyOf(EDataItem.virtSeasonsLeftIW, EDataItem.virtSeasonsLeftW, EDataItem.AmrConfigIholdSeasons) as DataItemWalkbySaisonsLeftBase;
            }
            else if (channelNum_ == 1) {
                dataItem = Find(EDataItem.virtSeasonsLeftIIW) as DataItemWalkbySaisonsLeftBase;
            }
            else if (channelNum_ == 2) {
                dataItem = Find(EDataItem.virtSeasonsLeftIIIW) as DataItemWalkbySaisonsLeftBase;
            }
            else if (channelNum_ == 3) {
                dataItem = Find(EDataItem.virtSeasonsLeftIVW) as DataItemWalkbySaisonsLeftBase;
            }

            bool success = false;
            if (dataItem != null) {
                success = true;
                if (dataItem.Valid) {
                    seasonsLeft_ = dataItem.ItemValue;
                }
            }

            return success;
        }

        /// <summary>
        /// Not split per channel: the first of the three days-per-season ids found in either set is
        /// used. A found but invalid item returns true without changing the ref.
        /// </summary>
        public bool GetWbDaysPerSeason(ref int daysPerSeason_)
        {
            DataItemWalkbyDaysPerSaisonBase dataItem = FindAnyOf(EDataItem.virtDaysPerSaisonIW, EDataItem.virtDaysPerSaison, EDataItem.virtDaysPerSaisonI) as DataItemWalkbyDaysPerSaisonBase;

            bool success = false;
            if (dataItem != null) {
                success = true;
                if (dataItem.Valid) {
                    daysPerSeason_ = dataItem.ItemValue;
                }
            }

            return success;
        }
    }
}
