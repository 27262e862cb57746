/*
 * Declares three device configuration items: a hidden K value display bit, and the read and write
 * forms of the single or double sensor type built on DataItemBitDcDualSensorBase. The two sensor
 * classes name each other through RelatedTo. The write form compares values numerically, and each
 * time its UI dependency is updated it makes the device location item read-only unless the sensor
 * type is DualSensor.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration
{
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitDcSuppressDisplayOfKValueW : DataItemBitOnOff
    {
        private DataItemBitDcSuppressDisplayOfKValueW() : this(null, 0, false, false, null) { }

        public DataItemBitDcSuppressDisplayOfKValueW(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SuppressDisplayOfKValue, bitPosition_, value_, isValid_, category_)
        {
            // Hidden from the UI at construction; no read-only state is set.
            SetUIState(EUiState.Visible, false);
        }

        public override String TranslatedName { get { return "Surpress display of K value"; } }
        public override String Description { get { return "TODO"; } }
    }

    /// <summary>
    /// Links this read item to its write counterpart, DualSensorW.
    /// </summary>
    [RelatedTo(EDataItem.DualSensorW)]
    [ReadOnly(true)]
    [Editor(typeof(TaldetecEnumComboBoxEditOld), typeof(ComboBoxEdit))]
    [Serializable]
    public class DataItemBitDcDualSensorR : DataItemBitDcDualSensorBase
    {
        private DataItemBitDcDualSensorR() : this(null, 0, ESensorValue.SingleSensor, false, null) { }

        public DataItemBitDcDualSensorR(DataItemCollection itemCollection_, int bitPosition_, ESensorValue value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DualSensorR, bitPosition_, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }
        /// <summary>
        /// Bool overload: true stores DualSensor and false stores SingleSensor.
        /// </summary>
        public DataItemBitDcDualSensorR(DataItemCollection itemCollection_, int bitPosition_, bool value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DualSensorR, bitPosition_, (value_ ? ESensorValue.DualSensor : ESensorValue.SingleSensor), valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }
        public override String Description { get { return ml.ml_string(10011, "Defines whether the metering device works as a single-sensor or double-sensor device."); } }
    }

    /// <summary>
    /// Attaches an update check that names DeviceLocation, with SingleSensor as its default value.
    /// </summary>
    [RelatedTo(EDataItem.DualSensorR)]
    [Editor(typeof(TaldetecEnumComboBoxEditOld), typeof(ComboBoxEdit))]
    [UpdateValueChecker(Id = EDataItem.DeviceLocation, DefaultValue = DataItemBitDcDualSensorBase.ESensorValue.SingleSensor)]
    [Serializable]
    public class DataItemBitDcDualSensorW : DataItemBitDcDualSensorBase
    {
        private DataItemBitDcDualSensorW() : this(null, 0, ESensorValue.SingleSensor, false, null) { }

        public DataItemBitDcDualSensorW(DataItemCollection itemCollection_, int bitPosition_, bool value_, Boolean valid_, DataItemCategory category_) :
            this(itemCollection_, bitPosition_, (value_ ? ESensorValue.DualSensor : ESensorValue.SingleSensor), valid_, category_)
        {
        }

        /// <summary>
        /// Starts true and is cleared by UpdateUiDependency once its inner update call returns
        /// true.
        /// </summary>
        private bool _init = true;

        public DataItemBitDcDualSensorW(DataItemCollection itemCollection_, int bitPosition_, ESensorValue value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DualSensorW, bitPosition_, value_, valid_, category_)
        {

        }


        /// <summary>
        /// Items of either sensor class compare by bit number, so DualSensor (1) against
        /// SingleSensor (0) gives 1. Otherwise, when the runtime type of obj_ reports IsEnum, its
        /// Value is cast to ESensorValue. A failed cast, like any other type, falls back to the
        /// base comparison.
        /// </summary>
        public override int CompareTo(DataItemValueBase obj_)
    {
        int res;
        var obj = obj_ as DataItemBitDcDualSensorBase;
        if (obj != null)
        {
            res = ItemValue - obj.ItemValue;
        }
        else if (obj_.GetType().IsEnum)
            {
                try
                {
                    var objCs = (ESensorValue)obj_.Value;
                    res = ItemValue - (int)objCs;
                }
                catch
                {
                    res = base.CompareTo(obj_);
                }
            }
        else
            {
                res = base.CompareTo(obj_);
            }
        return res;
        }

        public override String Description
        {
            get
            {
                var res = ml.ml_string(10011, "Defines whether the metering device works as a single-sensor or double-sensor device.");
                return res;
            }
        }

        public override void AddUiDependency()
        {
            // DeviceLocationW is the only item registered as depending on this one.
            AddUiDependencyReadOnly(EDataItem.DeviceLocationW);
        }

        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            // DeviceLocationW turns read-only when the sensor type is SingleSensor and editable
            // when it is DualSensor.
            UpdateUiDependenciesReadOnly(Parent, EUiState.ReadOnly, !IsSet);

            // The first argument is true on the first calls because of _init, and later only while
            // this item is Modified. _init is cleared once a call returns true. Example: the first
            // call returns false, so _init stays true; the next returns true, so _init becomes
            // false.
            var modified = UpdateUiDependency(_init || this.Modified, undoInProgress_);
            _init &= !modified;
         }
    }
}
