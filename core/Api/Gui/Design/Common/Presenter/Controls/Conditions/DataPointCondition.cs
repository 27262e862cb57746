/*
 * Compares a data point's native value against a fixed comparable with one of six relational
 * operators, giving True, False or None. The comparison runs in the constructor and again on every
 * read of Result, so the result follows the data point's current value. It relies on
 * DataItem.Native.CompareTo(CompItem); an ArgumentException there, such as for incompatible types,
 * yields None when read through Result or Refresh.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions {

    public sealed class DataPointCondition {

        #region Types

        public enum ComparisonType : int {
            Equal = 0, NotEqual, LessThan, LessThanOrEqual, GreaterThan, GreaterThanOrEqual
        }

        /// <summary>
        /// None means the comparison could not be made. It is also the value before the first
        /// comparison.
        /// </summary>
        public enum ComparisonResult { None = 0, True, False }

        #endregion

        private IConditionDataPoint _dataItem;
        /// <summary>
        /// The setter ignores null. Because the constructor rejects null, DataItem is never null
        /// afterwards.
        /// </summary>
        public IConditionDataPoint DataItem {
            get {
                return this._dataItem;
            }
            set {
                if (value != null) {
                    this._dataItem = value;
                }
            }
        }

        private IComparable _compItem;
        /// <summary>
        /// Same null-ignoring rule as DataItem, so CompItem keeps its last non-null value.
        /// </summary>
        public IComparable CompItem {
            get {
                return this._compItem;
            }
            set {
                if (value != null) {
                    this._compItem = value;
                }
            }
        }

        public ComparisonType CompType { get; set; }

        private ComparisonResult _result = ComparisonResult.None;
        /// <summary>
        /// Every read re-runs the comparison through Refresh, so the cost of CompareTo is paid on
        /// each access.
        /// </summary>
        public ComparisonResult Result {
            get {
                this.Refresh();
                return this._result;
            }
            private set {
                this._result = value;
            }
        }

        #region Init Inst

        /// <summary>
        /// dataItem is checked first, so when both arguments are null the exception names dataItem.
        /// </summary>
        public DataPointCondition(IConditionDataPoint dataItem, IComparable compItem, ComparisonType compType) {
            if (dataItem != null) {
                if (compItem != null) {
                    this.InitInstance(dataItem, compItem, compType);
                }
                else {
                    throw new ArgumentNullException("compItem", "Object must not be null!");
                }
            }
            else {
                throw new ArgumentNullException("dataItem", "Object must not be null!");
            }
        }

        private void InitInstance(IConditionDataPoint dataItem, IComparable compItem, ComparisonType compType) {
            this.DataItem = dataItem;
            this.CompItem = compItem;
            this.CompType = compType;
            // Runs outside Refresh, so a failing comparison throws ArgumentException out of the
            // constructor instead of yielding None.
            this.Compare();
        }

        #endregion

        #region Pub - Methods

        /// <summary>
        /// Only ArgumentException is mapped to None. Other exception types from the data point
        /// propagate to the caller.
        /// </summary>
        public void Refresh() {
            try {
                this.Compare();
            }
            catch (ArgumentException) {
                this.Result = ComparisonResult.None;
            }
        }

        #endregion

        #region Prv - Methods

        private void Compare() {

            // The sign follows CompareTo: negative means the data value is smaller. For example,
            // Native 5 against CompItem 10 gives a negative result, so LessThan and
            // LessThanOrEqual are true.
            int comResult;
            try {
                comResult = this.DataItem.Native.CompareTo(this.CompItem);
            }
            catch (ArgumentException) {
                this.Result = ComparisonResult.None;
                // Result is set to None before rethrowing, so Refresh sees None even if it did not
                // catch. The original exception's message is dropped.
                throw new ArgumentException("Comparison failed!");
            }

            // Preset to False so every case only has to switch to True when its test holds.
            this.Result = ComparisonResult.False;
            switch (this.CompType) {
                case ComparisonType.Equal:
                    if (comResult == 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                case ComparisonType.NotEqual:
                    if (comResult != 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                case ComparisonType.LessThan:
                    if (comResult < 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                case ComparisonType.LessThanOrEqual:
                    if (comResult <= 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                case ComparisonType.GreaterThan:
                    if (comResult > 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                case ComparisonType.GreaterThanOrEqual:
                    if (comResult >= 0) {
                        this.Result = ComparisonResult.True;
                    }
                    break;

                // An integer cast to ComparisonType outside the six defined values always gives
                // False.
                default:
                    this.Result = ComparisonResult.False;
                    break;
            }
        }

        #endregion
    }
}
