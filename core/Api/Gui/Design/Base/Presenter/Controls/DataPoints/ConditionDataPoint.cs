/*
 * Adds an ordered list of conditions to a data point and folds them into one boolean,
 * ConditionValid. Evaluation runs whenever the point raises DataChanging, which happens just
 * before it refreshes its displayed data. It runs again on every read of ConditionValid, so the
 * result follows each condition's latest Refresh.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints
{
    public abstract class ConditionDataPoint : UdfDataPoint, IConditionDataPoint
    {
        public enum Concat
        {
            None, And, Or
        }

        /// <summary>
        /// Pairs a condition with the operator that joins it to the next condition in the list; the
        /// last entry's operator is never used.
        /// </summary>
        private sealed class ConditionSet
        {
            internal DataPointCondition Condition { get; private set; }
            internal bool Result => Condition.Result == DataPointCondition.ComparisonResult.True;
            internal Concat Set { get; private set; }

            internal ConditionSet(DataPointCondition condition_, Concat set_)
            {
                Condition = condition_;
                Set = set_;
            }
        }
        private readonly IList<ConditionSet> _conditions = new List<ConditionSet>();
        private bool _conditionValid = true;
        /// <summary>
        /// Reading this re-evaluates the whole list, so each read calls Refresh on every condition.
        /// </summary>
        public bool ConditionValid
        {
            get
            {
                EvaluateCondition(this, new EventArgs());
                return _conditionValid;
            }
        }

        protected ConditionDataPoint(EDataItem dataItemId_) : base(dataItemId_)
        {
            InitInstance();
        }

        protected ConditionDataPoint(EDataItem containerId_, EDataItem dataItemId_) : base(containerId_, dataItemId_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            DataChanging += EvaluateCondition;
        }

        /// <summary>
        /// Null conditions are ignored. Conditions are kept in insertion order, and that order
        /// decides how they combine.
        /// </summary>
        public void AddCondition(DataPointCondition condition_, Concat set_)
        {
            if (condition_ == null)
                return;

            _conditions.Add(new ConditionSet(condition_, set_));
        }

        private void EvaluateCondition(object sender_, EventArgs evArgs_)
        {
            var result = false;

            // An empty list counts as true; a single condition is taken as it is, without looking
            // at its operator.
            if (_conditions.Count == 1)
            {
                var conditionSet = _conditions[0];

                conditionSet.Condition.Refresh();
                result = conditionSet.Condition.Result == DataPointCondition.ComparisonResult.True;
            }
            else if (_conditions.Count > 1)
            {
                // The first condition sets the running result; each later one is joined to it by
                // the previous entry's Set. Example: [A And, B None] gives
                // A && B.
                Concat concat = Concat.None;

                for (var i = 0; i < _conditions.Count; ++i)
                {
                    var conditionSet = _conditions[i];

                    conditionSet.Condition.Refresh();

                    // Operators apply strictly left to right, with no precedence: [A Or, B And, C
                    // None] gives (A || B) && C. A None in the middle drops everything before it,
                    // so [A And, B None, C None] gives just C.
                    switch (concat)
                    {
                        case Concat.And:
                            result = result && conditionSet.Result;
                            break;
                        case Concat.Or:
                            result = result || conditionSet.Result;
                            break;
                        case Concat.None:
                            result = conditionSet.Result;
                            break;
                    }

                    concat = conditionSet.Set;
                }
            }
            else
            {
                result = true;
            }

            _conditionValid = result;
        }
    }
}
