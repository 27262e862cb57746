/*
 * Keeps a List<TValue> ordered by re-sorting the whole list after every mutating call that this
 * class hides with new. Sort orders with Comparer and then reverses the list when SortOrder is
 * Descending, and Reverse toggles SortOrder instead of reversing in place, so the order holds
 * through later additions. Init sets Comparer and resets SortOrder to Ascending, and every
 * constructor and Sort(IComparer) goes through it. Because the members hide rather than override,
 * calls made through a List<TValue> or interface reference reach the base methods and do not
 * re-sort.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Core
{
    
    /// <summary>
    /// Generic list with configurable sort behavior. 
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    /// <typeparam name="TDefaultComparer"></typeparam>
    public abstract class CSortList<TValue, TDefaultComparer> : List<TValue> where TDefaultComparer : IComparer<TValue>, new() {

        /// <summary>
        /// Shared by all lists with the same type arguments; used only to record failures of Sort.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(CSortList<TValue, TDefaultComparer>));
        

        /// <summary>
        /// Current comparer
        /// </summary>
        public IComparer<TValue> Comparer { get; private set; }


        /// <summary>
        /// Current sort order
        /// </summary> 
        public ESortOrder SortOrder { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        protected CSortList() : this((IComparer<TValue>)null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comparer_"></param>
        protected CSortList(IComparer<TValue> comparer_) {
            Init(comparer_);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="capacity_"></param>
        /// <param name="comparer_"></param>
        protected CSortList(int capacity_, IComparer<TValue> comparer_ = null) : base(capacity_) {
            Init(comparer_);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collection_"></param>
        /// <param name="comparer_"></param>
        protected CSortList(IEnumerable<TValue> collection_, IComparer<TValue> comparer_ = null) : base(collection_) {
            // The base constructor copies the items in their given order, so this constructor
            // sorts once right away; the other constructors start empty.
            Init(comparer_);
            Sort();
        }

        /// <summary>
        /// Sets a new comparer and sort order.
        /// </summary>
        /// <param name="comparer_"></param>
        protected void Init(IComparer<TValue> comparer_) {
            // Resetting to Ascending here means Sort(IComparer) also drops a Descending order set
            // through Reverse.
            SortOrder = ESortOrder.Ascending;
            if (comparer_ == null) {
                // The new() constraint on TDefaultComparer guarantees this fallback can be built
                // when no comparer is given.
                Comparer = new TDefaultComparer();
            } else {
                Comparer = comparer_;
            }
        }

        /// <summary>
        /// Add <paramref name="cfgVal_"/> to the list and sort the list afterwards.
        /// </summary>
        /// <param name="cfgVal_"></param>
        public new void Add(TValue cfgVal_) {
            base.Add(cfgVal_);
            // Each call sorts the full list, so adding n items one at a time costs n sorts;
            // AddRange sorts once.
            Sort();
        }

        /// <summary>
        /// Add a collection of items to the list and sort the list afterwards.
        /// </summary>
        /// <param name="cfgVals_"></param>
        public new void AddRange(IEnumerable<TValue> cfgVals_) {
            base.AddRange(cfgVals_);
            Sort();
        }

        /// <summary>
        /// Iterate all list items and sort the list afterwards.
        /// </summary>
        /// <param name="action_"></param>
        public new void ForEach(Action<TValue> action_) {
            // The list is re-sorted after the action so the order reflects any changes the action
            // made to the items.
            base.ForEach(action_);
            Sort();
        }

        /// <summary>
        /// Insert <paramref name="cfgVal_"/> to the list and sort the list afterwards.
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="cfgVal_"></param>
        public new void Insert(int idx_, TValue cfgVal_) {
            // Because the list is re-sorted, idx_ does not decide where the item ends up.
            base.Insert(idx_, cfgVal_);
            Sort();
        }

        /// <summary>
        /// Insert a collection of items to the list and sort the list afterwards.
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="cfgVals_"></param>
        public new void InsertRange(int idx_, IEnumerable<TValue> cfgVals_) {
            base.InsertRange(idx_, cfgVals_);
            Sort();
        }

        /// <summary>
        /// Remove an item from the list and sort the list afterwards.
        /// </summary>
        /// <param name="cfgVal_"></param>
        /// <returns></returns>
        public new bool Remove(TValue cfgVal_) {
            bool result = base.Remove(cfgVal_);
            // Nothing is re-sorted when the item was not found.
            if (result == true) {
                Sort();
            }
            return result;
        }

        /// <summary>
        /// Remove an item from the list that match <paramref name="match_"/> and sort the list afterwards.
        /// </summary>
        /// <param name="match_"></param>
        /// <returns></returns>
        public new int RemoveAll(Predicate<TValue> match_) {
            int result = base.RemoveAll(match_);
            if (result > 0) {
                Sort();
            };
            return result;
        }

        /// <summary>
        /// Remove an item in the list at index <paramref name="idx_"/> and sort the list afterwards.
        /// </summary>
        /// <param name="idx_"></param>
        public new void RemoveAt(int idx_) {
            base.RemoveAt(idx_);
            Sort();
        }

        /// <summary>
        /// Remove a number of items in the list from index <paramref name="idx_"/> and sort the list afterwards.
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="count_"></param>
        public new void RemoveRange(int idx_, int count_) {
            base.RemoveRange(idx_, count_);
            Sort();
        }

        /// <summary>
        /// Revert the ordering of items in the range from index <paramref name="idx_"/> to <see name="idx_"/>
        /// <paramref name="count_"/>
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="count_"></param>
        private new void Reverse(int idx_, int count_) {
            // Being private, this overload is reached only from inside the class; it ignores idx_
            // and count_ and toggles the order of the whole list.
            Reverse();
        }

        /// <summary>
        /// Revert the ordering of items and sort the list afterwards.
        /// </summary>
        public new void Reverse() {
            // Example: an ascending list [1, 2, 3] becomes Descending and sorts to [3, 2, 1]; a
            // second call restores [1, 2, 3].
            if (SortOrder == ESortOrder.Ascending) {
                SortOrder = ESortOrder.Descending;
            } 
            else {
                SortOrder = ESortOrder.Ascending;
            }
            Sort();
        }

        /// <summary>
        /// Sort the items in the list from index <paramref name="idx_"/> to <see name="idx_"/>
        /// <paramref name="count_"/> using the comparer 
        /// <paramref name="comparer_"/> and
        /// <see name="SortOrder"/>.
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="count_"></param>
        /// <param name="comparer_"></param>
        private new void Sort(int idx_, int count_, IComparer<TValue> comparer_) {
            // The range and comparer arguments are ignored; the whole list is sorted with Comparer
            // and SortOrder.
            Sort();
        }

        /// <summary>
        /// Sort the items in the list using the specified comparer, ignore <paramref name="t"/>
        /// </summary>
        /// <param name="t"></param>
        private new void Sort(Comparison<TValue> t) {
            // The comparison is ignored; the list is sorted with Comparer.
            Sort();
        }

        /// <summary>
        /// Sort the items in the list using the comparer <paramref name="comparer_"/> and <see name="SortOrder"/>.
        /// </summary>
        /// <param name="comparer_"></param>
        public new void Sort(IComparer<TValue> comparer_) {
            // The given comparer replaces Comparer for all later sorts and SortOrder returns to
            // Ascending; null restores the default comparer.
            Init(comparer_);
            Sort();
        }

        /// <summary>
        /// Sort the items in the list using the <see name="Comparer"/> and <see name="SortOrder"/>.
        /// </summary>
        public new void Sort() {

            string methodName = string.Format("CSortList<{0}, {1}>.Sort: ",
                typeof(TValue).Name, typeof(TDefaultComparer).Name);
            
            try {
                // Descending is produced by an ascending sort followed by a reversal, e.g. [3, 1,
                // 2] sorts to [1, 2, 3] and reverses to [3, 2, 1].
                base.Sort(Comparer);
                if (SortOrder == ESortOrder.Descending) {
                    base.Reverse();
                }
            }
            catch (System.Exception ex_) {
                // A comparer failure is logged as a warning and not rethrown, so Add, Remove and
                // the other mutators never report it to their callers.
                _log.Warn(methodName, ex_);
            }
        }
    }

}
