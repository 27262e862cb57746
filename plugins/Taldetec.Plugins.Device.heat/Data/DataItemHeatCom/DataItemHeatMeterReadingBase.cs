/*
 * Keeps a channel's meter reading in step with the channel's unit item and its pulse-input switch.
 * The unit item is found through the parent channel, or by channel number in the collection, and
 * is cached. When a different unit arrives outside an undo, the reading is rescaled by a factor of
 * 1000, and ClearModify records the unit in effect as the baseline for the next rescale. The
 * format and checker attributes handed out are per-instance copies of the class attributes,
 * adjusted on every request to the current unit. Pulse-input changes on the same channel set or
 * clear the modify flags, and switching to another channel rolls back modified values.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    ///   Basisklasse für Zählerstände
    ///   <para>(abgeleitet von DataItemMeterReadingBase).</para>
    /// </summary>
    public class DataItemHeatMeterReadingBase : DataItemMeterReadingBase, IDataChannel, IDataItemChangeWriteability, IDataValueChecker, IDataFormatValue
    {
        #region Ctors

        public override DataItemCollection Parent
        {
            get { return base.Parent; }
            set
            {
                base.Parent = value;
                // The channel number follows the parent assigned here; it starts at minus one, and
                // CurrentChannelChanged does nothing while it is negative.
                DataItemChannelHelper.GetChannelNumberSafe(base.Parent, ref _lastChannelNumber);
            }
        }

        private int _lastChannelNumber = -1;

        bool IDataItemChangeWriteability.ReadOnly
        {
            get { return ReadOnly; }
            // Assignments are ignored, so writability is always the computed ReadOnly value.
            set { }
        }

        public override bool ReadOnly
        {
            get
            {
                // Recomputed on each read from the pulse-input state of this item's channel.
                bool retVal = DataItemChannelHelper.IsHeatPulseInputActive(ChannelNumber, ItemCollection);
                return retVal;
            }
        }

        public int ChannelNumber { get { return _lastChannelNumber; } }

        public bool ForceWrite { get; protected set; }

        protected DataItemHeatMeterReadingBase() :
            this(null, EDataItem.DI_HEAD_READINGVALUE, 0.0, false, null, 2)
        {
            ForceWrite = false;
        }
        /// <summary>
        /// Cached unit item, filled on the first successful lookup and replaced whenever a unit
        /// change arrives in ModifyDependentValues.
        /// </summary>
        private DataItemHeatImpUnit _diHeatImpUnit = null;
        /// <summary>
        /// Lazily created copies of the class-level attributes, so unit-dependent settings change
        /// this instance's copy and not the attribute obtained through TypeDescriptor.
        /// </summary>
        private FormatValueAttribute _attrFmtVal = null;
        private ValueCheckerAttribute _attrValChk = null;
        /// <summary>
        /// Channel number given at construction, used only when the parent is not itself a channel.
        /// </summary>
        private int _channelNo;
        /// <summary>
        /// Unit the current ItemValue is expressed in; null means unknown, and the next unit change
        /// then rescales without a comparison.
        /// </summary>
        private int? _lastHeatImpUnit;

        protected DataItemHeatMeterReadingBase(DataItemCollection itemCollection_, EDataItem id_, double value_, bool isValid_, DataItemCategory category_, int channelNo_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            ForceWrite = false;
            _channelNo = channelNo_;
        }
        private DataItemsChannel GetChannelItem()
        {
            // A channel parent is used directly; otherwise the channel is looked up in the owning
            // collection by the constructor's number, and null results when neither exists.
            DataItemsChannel diCh = Parent as DataItemsChannel;
            if (diCh == null)
            {
                DataItemCollection diCol = ItemCollection;
                if (diCol != null)
                {
                    diCh = DataItemChannelHelper.GetChannel(diCol, _channelNo);
                }
            }
            return diCh;
        }

        private DataItemHeatImpUnit GetDataItemMeterUnit()
        {
            // A failed lookup is not cached, so later calls retry until the unit item can be
            // found.
            if (_diHeatImpUnit == null)
            {
                DataItemsChannel diCh = GetChannelItem();
                if(diCh != null)
                {
                    _diHeatImpUnit = GetDataItemMeterUnit(diCh);
                }
            }
            return _diHeatImpUnit;
        }

        private static DataItemHeatImpUnit GetDataItemMeterUnit(DataItemsChannel diChannel_)
        {
            if (diChannel_ == null)
            {
                return null;
            }
            return diChannel_.Find<DataItemHeatImpUnit>(EDataItem.DI_HEAD_IMP_UNIT);
        }
        #endregion
        #region Attribute
        private TAttribute GetClassAttr<TAttribute>() where TAttribute : Attribute
        {
            // TypeDescriptor reads the attributes of the runtime type, so attributes declared on a
            // derived class are found here.
            AttributeCollection attr = TypeDescriptor.GetAttributes(this);
            TAttribute attrVal = attr.GetAttribute<TAttribute>();
            return attrVal;
        }
        private static void SetAttrValueChecker(ValueCheckerAttribute attrValChk_, DataItemUnitBase.EUnit eUnit_)
        {
            if (attrValChk_ == null)
            {
                return;
            }
            // Cubic metres allow nine characters with three decimals, since 99999.999 is exactly
            // nine characters; kilowatt-hours allow eight digits without decimals, up to 99999999.
            // Any other unit is logged and leaves the attribute as it was.
            if (DataItemUnitBase.EUnit.SI_UNIT_M3 == eUnit_)
            {
                attrValChk_.MaxSymbols = 9;
                attrValChk_.DecimalPlaces = 3;
                attrValChk_.MaxValue = 99999.999;
            }
            else if (DataItemUnitBase.EUnit.SI_UNIT_KWH == eUnit_)
            {
                attrValChk_.MaxSymbols = 8;
                attrValChk_.DecimalPlaces = 0;
                attrValChk_.MaxValue = 99999999;
            }
            else
            {
                _log.WarnFormat("DataItemHeatMeterReadingBase: Unbekannter Einheitenwert '{0}'", (int)eUnit_);
            }
        }

        private static void SetAttrFormatValue(FormatValueAttribute attrFmtVal_, DataItemUnitBase.EUnit eUnit_)
        {
            if (attrFmtVal_ == null)
            {
                return;
            }
            if (DataItemUnitBase.EUnit.SI_UNIT_M3 == eUnit_)
            {
                // Decimal places match the checker: three for cubic metres and none for
                // kilowatt-hours; other units only log a warning.
                attrFmtVal_.DecimalPlaces = 3;
            }
            else if (DataItemUnitBase.EUnit.SI_UNIT_KWH == eUnit_)
            {
                attrFmtVal_.DecimalPlaces = 0;
            }
            else
            {
                _log.WarnFormat("DataItemHeatMeterReadingBase: Unbekannter Einheitenwert '{0}'", (int)eUnit_);
            }
        }
        #endregion
        #region Helper
        private void CorrectItemValue(int unit_)
        {
            // Rescales only on a real unit change. Example: 12345 recorded in kilowatt-hours
            // becomes 12.345 when the unit turns to cubic metres, and switching back multiplies it
            // to 12345 again; any unit other than cubic metres takes the multiplying branch.
            if (_lastHeatImpUnit == null || _lastHeatImpUnit.Value != unit_)
            {
                if ((int)DataItemUnitBase.EUnit.SI_UNIT_M3 == unit_)
                {
                    ItemValue /= 1000.0;
                }
                else
                {
                    ItemValue *= 1000.0;
                }
            }
            // Recorded after every call, so a repeated notification with the same unit does not
            // rescale twice.
            _lastHeatImpUnit = unit_;
        }
        #endregion
        #region IDataChannel
        public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
        {
            int chNum = ChannelNumber;
            if (chNum >= 0)
            {
                // Only when a different channel becomes current are pending edits reset to the
                // loaded value and the error mark cleared; ClearModify here also re-records the
                // unit baseline.
                if (curChannelNumber_ != chNum)
                {
                    //modified values should be undone, so it will not be transferred anymore
                    if (Modified)
                    {
                        ItemValue = InitItemValue;
                        ClearModify();
                    }
                    //erroneous mark clears at any action with a value
                    ClearErroneus();
                }
            }
        }

        public void OnOwnChannelDisabled()
        {
        }
        #endregion
        #region IDataItemKeyDependency
        /// <summary>
        /// Virtual method does adding all UI depependencies of this value
        /// </summary>
        public override void AddUiDependency()
        {
            base.AddUiDependency();
            AddUiDependency(EDataItem.DI_HPTA_HEAT_PULSE_INPUT_ON, Id);
        }

        /// <summary>
        /// Modify this values dependent on other value
        /// </summary>
        /// <param name="diVal_"></param>
        public override void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            // Undo is checked per branch rather than up front: during undo a unit change still
            // refreshes the cached unit item, while the rescale and the pulse-input handling are
            // skipped.
            if (!DataItemChannelHelper.IsSameChannelData(diVal_, ChannelNumber)) //c+ to find the current used channel
            {
                return;
            }

            DataItemHeatPulseInputBitW diHtaHeatPulseW = diVal_ as DataItemHeatPulseInputBitW;
            bool handled = diHtaHeatPulseW != null;
            if (handled)
            {
                //only if redo pulse w
                if (!undoInProgress_)
                {
                    HandlePulseInputOnOffChanged(diHtaHeatPulseW);
                }
            }
            else
            {
                DataItemHeatImpUnit diImpUnit = diVal_ as DataItemHeatImpUnit;
                if (diImpUnit == null)
                {
                    return;
                }
                _diHeatImpUnit = diImpUnit;
                if (!undoInProgress_)
                {
                    HandleMeterUnitChanged(diImpUnit);
                }
            }
        }
        #region Update Methods
        private void HandlePulseInputOnOffChanged(DataItemBitEnum diChannelOn_)
        {
            // An unmodified on state returns without touching the flags, so an earlier edit of the
            // reading stays marked.
            if (diChannelOn_.IsSet)
            {
                if (!diChannelOn_.Modified) //is not from UI ==> E811 redo heat energy
                {
                    return;
                }
                //yes! activate only user action value
                Modified = true;
                Checked = true;
            }
            else
            {
                //if pulse input is off then no channel data was changed => reset to no modified
                Modified = false;
                Checked = false;
            }
        }

        private void HandleMeterUnitChanged(DataItemHeatImpUnit diUnit_)
        {
            if (diUnit_ == null)
            {
                return;
            }
            // The unit item's value is passed as its integer code and compared with the recorded
            // baseline.
            CorrectItemValue(diUnit_.ItemValue);
        }
        #endregion
        #endregion
        #region DataItemValueBase & Overrides
        /// <summary>
        /// Virtual method does clears the modify flag
        /// </summary>
        public override void ClearModify()
        {
            // After the base clears the flags, the unit in effect becomes the baseline for later
            // rescaling; without a unit item the baseline becomes unknown.
            base.ClearModify();
            DataItemHeatImpUnit diHeatMeterUnit = GetDataItemMeterUnit();
            if (diHeatMeterUnit != null)
            {
                _lastHeatImpUnit = diHeatMeterUnit.ItemValue;
            }
            else
            {
                _lastHeatImpUnit = null;
            }
        }
        #endregion
        #region IDataFormatValue
        /// <summary>
        /// Gets the format value attribute
        /// </summary>
        /// <returns>The value of the format value attribute</returns>
        public FormatValueAttribute GetAttrFormatValue()
        {
            if (_attrFmtVal == null)
            {
                _attrFmtVal = new FormatValueAttribute();

                FormatValueAttribute attr = GetClassAttr<FormatValueAttribute>();
                if (attr != null)
                {
                    _attrFmtVal.CopyFrom(attr);
                }
            }


            // The unit is applied on every call, so the returned attribute follows unit changes;
            // with no unit item it keeps whatever settings it last had.
            DataItemHeatImpUnit diHeatImpUnit = GetDataItemMeterUnit();
            if (diHeatImpUnit != null)
            {
                var unit = (DataItemUnitBase.EUnit)diHeatImpUnit.ItemValue;
                SetAttrFormatValue(_attrFmtVal, unit);
            }
            return _attrFmtVal;
        }
        #endregion
        #region IDataValueChecker
        /// <summary>
        /// Gets the value checker attribute
        /// </summary>
        /// <returns>The value of the value checker attribute</returns>
        public ValueCheckerAttribute GetAttrValueChecker()
        {
            if (_attrValChk == null)
            {
                _attrValChk = new ValueCheckerAttribute();

                ValueCheckerAttribute attr = GetClassAttr<ValueCheckerAttribute>();
                if (attr != null)
                {
                    _attrValChk.CopyFrom(attr);
                }
            }
            // Same per-call unit update as for the format attribute, giving editors the digit and
            // range limits of the current unit.
            DataItemHeatImpUnit diHeatImpUnit = GetDataItemMeterUnit();
            if (diHeatImpUnit != null)
            {
             var unit = (DataItemUnitBase.EUnit)diHeatImpUnit.ItemValue;
                SetAttrValueChecker(_attrValChk, unit);
           }
            return _attrValChk;
        }
        #endregion

        /// <summary>
        /// Used by the static attribute setters to report unknown unit values.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemHeatMeterReadingBase));
    }
}
