/*
 * Collects the data items of a water device into categories and validates them before writing.
 * Construction fixes a plugin id, creates the water-specific identity and registers eight
 * categories in a set order. Validate clears earlier write and error state and validates every
 * value item on its own. It then runs three cross-item checks that share one result flag by
 * reference: bit owners, the cutoff date against walk-by mode, and walk-by delay days.
 * CreateCompatibleSet builds an empty set with the same ids and can optionally pass it through
 * FillCompatibleSet.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.water.Data
{
    public class DeviceDataItemsWater : Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration.DeviceDataItems
    {
        public override string TranslatedName
        {
            get
            {
                return "water device data";
            }
        }

        public AlbatrosIdWater AlbatrosIdSpecific { get { return AlbatrosId as AlbatrosIdWater; } }

        public DeviceDataItemsWater() : this(0) { }

        /// <summary>
        /// Public construction always uses plugin id 7. Only the private constructor takes another
        /// value, and CreateCompatibleSet passes this set's value through it.
        /// </summary>
        public DeviceDataItemsWater(int deviceId_)
            : this(7, deviceId_)
        {

        }

        /// <summary>
        /// Field initializers run before the constructor body, so every category exists by the time
        /// AddCategory is called.
        /// </summary>
        public readonly DataItemCategory CategoryRadioSettings = new CategoryRadioSettings();
        readonly DataItemCategory CategoryHeatingDeviceValues = new CategoryHeatingDeviceValues();
        public readonly DataItemCategory CategoryDeviceInfo = new CategoryDeviceInfo();
        public readonly DataItemCategory CategoryConsumptionValuesAn = new CategoryConsumptionValuesAn();
        readonly DataItemCategory CategoryActualValues = new CategoryActualValues();
        public readonly DataItemCategory CategoryStatisticValues = new CategoryStatisticValues();
        public readonly DataItemCategory CategoryWalkByInfo = new CategoryWalkByInfo();
        public readonly DataItemCategory CategoryWirelessInfo = new CategoryWirelessInfo();

        private DeviceDataItemsWater(int pluginId_, int deviceId_)
            : base(pluginId_, deviceId_)
        {
            this.AlbatrosId = new AlbatrosIdWater();

            this.AddCategory(this.CategoryRadioSettings);
            this.AddCategory(this.CategoryHeatingDeviceValues);
            this.AddCategory(this.CategoryDeviceInfo);
            this.AddCategory(this.CategoryConsumptionValuesAn);
            this.AddCategory(this.CategoryActualValues);
            this.AddCategory(this.CategoryStatisticValues);
            this.AddCategory(this.CategoryWalkByInfo);
            this.AddCategory(this.CategoryWirelessInfo);
        }


        /// <summary>
        /// Checks only items that will be written and that have a bits owner. The owner must be
        /// found in this set by its Id and must compare equal to the item found there. Otherwise
        /// the item is marked erroneous with one of two messages and the shared result becomes
        /// false. The method is virtual, so derived sets can change the rule.
        /// </summary>
        protected virtual void CheckBitsOwners(ref bool ret_, CancelEventArgs evArgs_)
        {
            foreach (DataItem item in this.Items)
            {
                if (!item.MustBeWritten()) continue;

                DataItemValueBase v_ = item as DataItemValueBase;
                if (v_ == null || v_.Owner == null)
                    continue;

                DataItem tmpOwner = Find(v_.Owner.Id);
                if (tmpOwner == null)
                {
                    v_.MarkErroneous("Bit inserted in container has no bits owner");
                    ret_ = false;
                    continue;
                }

                if (tmpOwner != v_.Owner)
                {
                    v_.MarkErroneous("Bits owner is not the same as inserted in the container.");
                    ret_ = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Applies only when a radio-system item exists and is walk-by only. The conflict is a
        /// cutoff date holding a special value together with a monthly walk-by bit that is clear.
        /// Both blocks test this same pair, so one conflict marks both the bit and the cutoff date
        /// erroneous, each with its own message, and sets the result false. A missing cutoff or bit
        /// item skips the check.
        /// </summary>
        private void CheckCutOffDateDependency(ref bool ret_, CancelEventArgs evArgs_)
        {
            DataItemBitsRFRadioSystem rfBit = Find(EDataItem.RFRadioSystem, EDataItem.RFRadioSystem2) as DataItemBitsRFRadioSystem;
            DataItemWaterCutoffDateW cut = Find(EDataItem.CutoffDate) as DataItemWaterCutoffDateW;
            DataItemBitRFMonthlyWalkByMode monthlyWbMode = GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;

            if (rfBit != null)
            {
                if (rfBit.IsRadioSystemWalkByOnly)
                {
                    if (cut != null)
                    {
                        if (cut.ItemValue.IsSpecialValue)
                        {
                            if (monthlyWbMode != null)
                            {
                                if (!monthlyWbMode.IsSet)
                                {
                                    var msg_ = MultiLangBase<ml>.ml_string(4023, "Yearly mode is not allowed when cut off date is not set");
                                    monthlyWbMode.MarkErroneous(msg_);
                                    ret_ = false;
                                }
                            }
                        }
                    }

                    if (monthlyWbMode != null)
                    {
                        if (!monthlyWbMode.IsSet)
                        {
                            if (cut != null)
                            {
                                if (cut.ItemValue.IsSpecialValue)
                                {
                                    var msg_ = MultiLangBase<ml>.ml_string(4024, "It is not allowed to clear cut off date in Walkby yearly mode");
                                    cut.MarkErroneous(msg_);
                                    ret_ = false;
                                }
                            }
                        }
                    }
                }
            }
        }


        protected string Convert2String(double value_)
        {
            // Rounds half away from zero before formatting in the UI culture. For example, 1.125
            // becomes 1.13 where default banker's rounding would give 1.12, and it prints as
            // "1,13" under a culture that uses a decimal comma.
            value_ = Math.Round(value_, 2, MidpointRounding.AwayFromZero);
            return value_.ToString(CultureInfo.CurrentUICulture);
        }


        /// <summary>
        /// For a walk-by-only radio system, the delay-days item is validated again when it must be
        /// written, and a failure clears the result. A missing radio-system item also sets the
        /// result false. A radio system that is not walk-by only leaves the result untouched.
        /// </summary>
        private void CheckWalkByDelayDays(ref bool ret_, CancelEventArgs evArgs_)
        {
            DataItemBitsRFRadioSystem rfBit = Find(EDataItem.RFRadioSystem, EDataItem.RFRadioSystem2) as DataItemBitsRFRadioSystem;
            if (rfBit != null)
            {
                if (rfBit.IsRadioSystemWalkByOnly)
                {
                    DataItemValueBase cCard = FindAnyOf(EDataItem.DelayWalkByDays2, EDataItem.DelayWalkByDays) as DataItemValueBase;
                    if (cCard != null)
                    {
                        if (cCard.MustBeWritten())
                        {
                            if (!ValidateSingleItem(evArgs_, cCard))
                            {
                                ret_ = false;
                            }
                        }
                    }
                }
            }
            else
            {
                ret_ = false;
            }
        }

        /// <summary>
        /// Validate the collection to see if all containing data items are valid,
        /// and that there are no conflicts between items in the collection.
        /// </summary>
        /// <param name="evArgs_">A typical CancelEventArgs, to allow to cancel the validation, if the work goes very long</param>
        /// <returns>True on success, otherwise false</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.StartsWith(System.String)")]
        public override bool Validate(CancelEventArgs evArgs_)
        {
            bool ret = true;
            // Write state and error marks are reset first, so the checks below start from a clean
            // slate and marks from an earlier call do not remain.
            ClearWriteStateOfAllItems();

            ClearErroneus();

            foreach (DataItem item in Items)
            {
                DataItemValueBase di1 = item as DataItemValueBase;
                if (di1 == null)
                {
                    continue;
                }

                // Each item gets a fresh CancelEventArgs, so only a cancel raised for that item
                // stops the loop. In that case Validate returns false without running the
                // cross-item checks.
                CancelEventArgs evInner = new CancelEventArgs();

                ValidateSingleItem(evInner, di1);
                if (evInner.Cancel)
                {
                    return false;
                }
            }

            // All three checks run even after one fails, so every conflict is marked in a single
            // pass.
            CheckBitsOwners(ref ret, evArgs_);
            CheckCutOffDateDependency(ref ret, evArgs_);
            CheckWalkByDelayDays(ref ret, evArgs_);

            return ret;
        }

        #region IDataItemsSet Members
        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            // The copy keeps this set's plugin and device ids by going through the private
            // constructor.
            Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration.DeviceDataItems retSet = new DeviceDataItemsWater(PluginId, DeviceId);
            if (initFill_)
            {
                retSet = FillCompatibleSet(retSet) as Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration.DeviceDataItems;
            }
            return retSet;
        }
        #endregion
    }
}
