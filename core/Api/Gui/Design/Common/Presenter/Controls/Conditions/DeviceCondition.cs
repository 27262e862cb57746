/*
 * Answers yes-or-no questions about a device from its UDF data collection: measuring algorithm,
 * dual sensor, compact construction, summer suppression and walk-by mode. Most questions lazily
 * create a NativeDataPoint for a pair of data item ids, bind it to the collection, cache it, and
 * compare its native value with a fixed number. Walk-by mode reads the collection directly on each
 * query. Any exception while reading turns into false, so a missing or unreadable item reads as
 * "no". The constructor rejects a null collection.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions {
    public sealed class DeviceCondition : IDeviceCondition {

        #region Properties

        /// <summary>
        /// Set once by the constructor and shared by every cached data point, which keeps a
        /// reference to it.
        /// </summary>
        private DeviceDataItemsSet UdfCollection { get; set; }

        #endregion

        #region IDeviceCondition Members

        #region Measure Algorithm

        /// <summary>
        /// The enum values are the numeric codes compared with the data point's native value. For
        /// example, a native value of 3 makes IsWhe3Algorithm true and the other two false.
        /// </summary>
        private enum Algorithm { TypeOf202 = 2, TypeOfWhe3 = 3, TypeOfWhe4 = 4 }
        /// <summary>
        /// Created on first query and reused for the instance's lifetime.
        /// </summary>
        private NativeDataPoint _measureAlgorithm = null;

        bool IDeviceCondition.Is202Algorithm {
            get {
                if (this.UdfCollection == null) {
                    return false;
                }
                else {
                    return this.MeasureAlgorithmIs(Algorithm.TypeOf202);
                }
            }
        }

        bool IDeviceCondition.IsWhe3Algorithm {
            get {
                if (this.UdfCollection == null) {
                    return false;
                }
                else {
                    return this.MeasureAlgorithmIs(Algorithm.TypeOfWhe3);
                }
            }
        }

        bool IDeviceCondition.IsWhe4Algorithm {
            get {
                if (this.UdfCollection == null) {
                    return false;
                }
                else {
                    return this.MeasureAlgorithmIs(Algorithm.TypeOfWhe4);
                }
            }
        }

        #endregion

        #region Dual Sensor

        /// <summary>
        /// Only a native value of 1 counts as dual sensor.
        /// </summary>
        private enum SensorType { SingleSensor = 0, DualSensor = 1 }
        private NativeDataPoint _dualSensor = null;

        bool IDeviceCondition.IsDualSensor {
            get {
                if (this.UdfCollection == null) {
                    return false;
                }
                else {
                    return this.SensorTypeIs(SensorType.DualSensor);
                }
            }
        }

        #endregion

        #region Compact Device

        /// <summary>
        /// IsCompactType is true only for a native value of 0. Any other value, or a read failure,
        /// gives false.
        /// </summary>
        private enum ConstructionType { CompactSensor = 0, FarSensor = 1 }
        private NativeDataPoint _construction = null;

        bool IDeviceCondition.IsCompactType {
            get {
                if (this.UdfCollection == null) {
                    return false;
                }
                else {
                    return this.ConstructionTypeIs(ConstructionType.CompactSensor);
                }
            }
        }

        #endregion

        #region Summer Suppression

        /// <summary>
        /// There is no enum here: the value 1 means allowed and anything else means not allowed.
        /// </summary>
        private NativeDataPoint _summerSuppression = null;

        bool IDeviceCondition.IsSummerSuppressionAllowed {
            get {
                return this.SummerSuppressionAllowed();
            }
        }

        #endregion

        #region Walk-By Mode

        /// <summary>
        /// Unlike the other checks, this one keeps no cached data point.
        /// </summary>
        bool IDeviceCondition.IsWalkByMode {
            get {
                return this.IsWalkBy();
            }
        }

        #endregion

        #endregion

        #region Init Inst

        /// <summary>
        /// Rejects null so the helper methods can hand the collection to data points without
        /// checking it.
        /// </summary>
        public DeviceCondition(DeviceDataItemsSet udfCollection_) {
            if (udfCollection_ == null) {
                throw new ArgumentNullException("udfCollection_", "The UDF data collection must not be null!");
            }
            this.InitInstance(udfCollection_);
        }

        private void InitInstance(DeviceDataItemsSet udfCollection_) {
            this.UdfCollection = udfCollection_;
        }

        #endregion

        #region Prv - Methods

        /// <summary>
        /// Builds the data point only once. Later queries reuse it and read its current native
        /// value.
        /// </summary>
        private void InitAlgorithm() {
            if (this._measureAlgorithm == null) {
                this._measureAlgorithm = new NativeDataPoint(EDataItem.ID_OP1_DETREPORTTYPE, EDataItem.ID_OP1_MEASALGORITHM);
                this._measureAlgorithm.UdfCollection = this.UdfCollection;
            }
        }

        /// <summary>
        /// The catch-all means a missing item, a construction failure or a bad read all answer "not
        /// this algorithm".
        /// </summary>
        private bool MeasureAlgorithmIs(Algorithm algorithm_) {
            bool equal;
            try {
                this.InitAlgorithm();
                equal = (this._measureAlgorithm.Native == (int)algorithm_);
            }
            catch {
                equal = false;
            }
            return equal;
        }

        private void InitSensorType() {
            if (this._dualSensor == null) {
                this._dualSensor = new NativeDataPoint(EDataItem.ID_OP1_CONFIGMODE, EDataItem.ID_OP1_UDFCONFIGMODE);
                this._dualSensor.UdfCollection = this.UdfCollection;
            }
        }

        /// <summary>
        /// Same pattern as the algorithm check. Any failure gives false, which IsDualSensor reports
        /// as single sensor.
        /// </summary>
        private bool SensorTypeIs(SensorType type_) {
            bool equal;
            try {
                this.InitSensorType();
                equal = (this._dualSensor.Native == (int)type_);
            }
            catch {
                equal = false;
            }
            return equal;
        }

        private void InitConstruction() {
            if (this._construction == null) {
                this._construction = new NativeDataPoint(EDataItem.ID_DEV_CONSTRUCTION, EDataItem.ID_OP1_UDF_ENABLE_FAR_FIXED);
                this._construction.UdfCollection = this.UdfCollection;
            }
        }

        /// <summary>
        /// Any failure gives false, so IsCompactType reports a non-compact device when the item
        /// cannot be read.
        /// </summary>
        private bool ConstructionTypeIs(ConstructionType type_) {
            bool equal;
            try {
                this.InitConstruction();
                equal = this._construction.Native == (int)type_;
            }
            catch {
                equal = false;
            }

            return equal;
        }

        private void InitSummerSuppr() {
            if (this._summerSuppression == null) {
                this._summerSuppression = new NativeDataPoint(EDataItem.ID_OP1_LONGRANGE, EDataItem.ID_OP1_LREXTENSION);
                this._summerSuppression.UdfCollection = this.UdfCollection;
            }
        }

        /// <summary>
        /// Only exactly 1 allows suppression. For example, 0 or 2 both give false, and so does any
        /// exception.
        /// </summary>
        private bool SummerSuppressionAllowed() {
            bool allowed;
            try {
                this.InitSummerSuppr();
                allowed = this._summerSuppression.Native == 1;
            }
            catch {
                allowed = false;
            }

            return allowed;
        }

        /// <summary>
        /// Takes the item found for either id and casts it with "as". A non-integer item becomes
        /// null and leaves the flag false. Any non-zero integer, for example 2, turns walk-by mode
        /// on.
        /// </summary>
        private bool IsWalkBy() {

            bool flag = false;
            try {
                DataItemInteger data = this.UdfCollection.FindAnyOf( EDataItem.ID_OP1_WALK_BY_ON_AFTER_T1T2, EDataItem.ID_OP1_WALK_BY_TO_STATE ) as DataItemInteger;
                if( data != null ) {
                    flag = 0 != data.ItemValue;
                }
            }
            catch {
                flag = false;
            }

            return flag;
        }

        #endregion
    }
}
