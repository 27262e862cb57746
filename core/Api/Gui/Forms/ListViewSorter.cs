using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Forms
{    
    /// <summary>
    /// Implements both the non-generic IComparer, as used by ListView.ListViewItemSorter, and the
    /// generic one. A multi-column sort is three parallel lists kept aligned by index.
    /// </summary>
    public class ListViewSorter : IComparer, IComparer<ListViewItem>
    {
        private readonly Taldetec.Api.Logging.ILogger _log = Taldetec.Api.Logging.LoggerFactory.Inst.GetLogger(typeof(ListViewSorter));

        #region ListViewItemComparer
        
        /// <summary>
        /// Delegate for comparing ListViewItems (used by ListViewSorter). 
        /// </summary>
        /// <param name="lvi1_"></param>
        /// <param name="lvi2_"></param>
        /// <param name="columnIndex_"></param>
        /// <returns>0 if all is equal, positive number of lvi1 greater and negative number if lvi2 greater</returns>
        public delegate int ListViewItemComparer(ListViewItem lvi1_, ListViewItem lvi2_, int columnIndex_);


        #endregion

        #region Fields
        private IList<int> _sortIndices;
        public IList<SortOrder> _orders;
        private IList<ListViewItemComparer> _comparers;

        #endregion

        #region Properties

        public int SortIndex
        {
            get
            {
                int result = -1;
                if (SortIndices.Count > 0)
                {
                    result = SortIndices[0];
                }

                return result;
            }
            // A negative value leaves no sort steps, and Compare then falls back to column 0.
            // Orders and Comparers are not trimmed, so old entries from earlier steps stay.
            set
            {
                SortIndices.Clear();
                if (value >= 0)
                {
                    SortIndices.Add(value);
                }
            }
        }
        public SortOrder Order
        {
            get
            {
                SortOrder result = SortOrder.None;
                if (Orders.Count > 0)
                {
                    result = Orders[0];
                }
                
                return result;
            }
            // Setting Order replaces all orders with one value, repeated for every existing sort
            // index, so set SortIndex or call AddSort first when several columns are wanted.
            set
            {
                Orders.Clear();
                Orders.Add(value);

                if (SortIndices.Count > 1)
                {
                    for (int i = 1; i < SortIndices.Count; i++)
                    {
                        Orders.Add(value);
                    }
                }
            }
        }

        public ListViewItemComparer Comparer
        {
            get
            {
                // Text comparison is the fallback when no comparer has been set.
                ListViewItemComparer result = CompareText;

                if (Comparers.Count > 0)
                {
                    result = Comparers[0];
                }

                return result;
            }
            // Like Order, this applies one comparer to every existing sort step, so the number of
            // comparers matches SortIndices only when they are set after the indices.
            set
            {
                Comparers.Clear();
                Comparers.Add(value);

                if (SortIndices.Count > 1)
                {
                    for (int i = 1; i < SortIndices.Count; i++)
                    {
                        Comparers.Add(value);
                    }
                }
            }
        }

        public IList<int> SortIndices
        {
            get
            {
                if (_sortIndices == null)
                {
                    _sortIndices = new List<int>();
                }

                return _sortIndices;
            }
            private set
            {
                // Null clears the current list instead of replacing it.
                if (value == null)
                {
                    _sortIndices.Clear();
                }
                else
                {
                    _sortIndices = value;
                }
            }
        }
        
        public IList<SortOrder> Orders
        {
            get
            {
                if (_orders == null)
                {
                    _orders = new List<SortOrder>();
                }

                return _orders;
            }
            private set
            {
                if (value == null)
                {
                    _orders.Clear();
                }
                else
                {
                    _orders = value;
                }
            }
        }

        public IList<ListViewItemComparer> Comparers
        {
            get
            {
                if (_comparers == null)
                {
                    _comparers = new List<ListViewItemComparer>();
                }

                return _comparers;
            }
            private set
            {
                if (value == null)
                {
                    _comparers.Clear();
                }
                else
                {
                    _comparers = value;
                }
            }
        }
        #endregion

       #region Construction

        /// <summary>
        /// Create a new instance of a ListViewSorter (default configuration)
        /// </summary>
        public ListViewSorter()
        {
            SortIndex = -1;
            Order = SortOrder.None;
            Comparer = CompareText;
        }

        #endregion
        #region Interfaces
        #region IComparer

        /// <summary>
        /// implement interface IComparer for sorting
        /// </summary>
        /// <param name="obj1_"></param>
        /// <param name="obj2_"></param>
        /// <returns></returns>
        public int Compare(object obj1_, object obj2_)
        {
            // Objects that are not ListViewItems become null and sort as nulls.
            ListViewItem i1 = obj1_ as ListViewItem;
            ListViewItem i2 = obj2_ as ListViewItem;

            return Compare(i1, i2);
        }

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Add a sort step to existing ones
        /// </summary>
        /// <param name="columnIndex_">Index of the column to sort by</param>
        public void AddSort(int columnIndex_, SortOrder colSortOrder_ = SortOrder.Ascending, ListViewItemComparer colComparer_ = null)
        {
            if (columnIndex_ < 0)
            {
                return;
            }

            // None is not a meaningful direction for a single step, so it is stored as Ascending.
            if (colSortOrder_ == SortOrder.None)
            {
                colSortOrder_ = SortOrder.Ascending;
            }

            if (colComparer_ == null)
            {
                colComparer_ = CompareText;
            }

            // Orders and Comparers may hold entries without a sort index (e.g. constructor defaults).
            while (Orders.Count > SortIndices.Count)
            {
                Orders.RemoveAt(Orders.Count - 1);
            }
            while (Comparers.Count > SortIndices.Count)
            {
                Comparers.RemoveAt(Comparers.Count - 1);
            }

            SortIndices.Add(columnIndex_);
            Orders.Add(colSortOrder_);
            Comparers.Add(colComparer_);
        }

        /// <summary>
        /// remove all sort steps
        /// </summary>
        public void ClearSort()
        {
            SortIndices.Clear();
            Orders.Clear();
            Comparers.Clear();
        }

        /// <summary>
        /// Used to compare 2 list view items
        /// </summary>
        /// <param name="lvi1_">List item 1</param>
        /// <param name="lvi2_">List item 2</param>
        /// <returns>0 if all is equal, positive number of lvi1 greater and negative number if lvi2 greater</returns>
        public int Compare(ListViewItem lvi1_, ListViewItem lvi2_)
        {
            if (lvi1_ == null && lvi2_ == null)
            {
                return 0;
            }
            else if (lvi1_ == null)
            {
                // Null items sort before any non-null item; only the sign matters to callers.
                return -999;
            }
            else if (lvi2_ == null)
            {
                return 999;
            }

            // Compare fills in defaults on first use, so calling it changes the sorter state: an
            // empty configuration becomes column 0, text comparison, ascending. SortIndices is
            // never null here because its getter creates the list.
            if (SortIndices == null || SortIndices.Count == 0)
            {
                SortIndex = 0; // sort first column by default
            }
            if (Comparers == null || Comparers.Count == 0)
            {
                Comparer = CompareText; // use text sort 
            }
            if (Orders == null || Orders.Count == 0)
            {
                Order = SortOrder.Ascending; // use Ascending
            }

            int result = 0;
            int columnIndex = SortIndex;
            SortOrder colSortOrder = Order;
            ListViewItemComparer colComparer = Comparer;

            // Steps run in order; the first column whose comparer returns non-zero decides, and
            // only that step's order is applied. Later steps act as tie-breakers only.
            for (int i = 0; i < SortIndices.Count; i++)
            {
                columnIndex = SortIndices[i];
                // If Orders or Comparers are shorter than SortIndices, the last value read is
                // carried forward. For example, with indices {2,0} and one order Descending,
                // column 0 also compares descending.
                if (Orders != null && Orders.Count > i)
                {
                    colSortOrder = Orders[i];
                }
                if (Comparers != null && Comparers.Count > i)
                {
                    colComparer = Comparers[i];
                }

                // A comparer that throws aborts the sort; CompareTextAsDateTime and
                // CompareTextAsInteger catch only FormatException and OverflowException, so an
                // ArgumentNullException or other error still propagates.
                result = colComparer(lvi1_, lvi2_, columnIndex);
                if (result != 0) // else if next step in sorting procedure has difference 
                {
                    if (colSortOrder == SortOrder.Descending)
                    {
                        result = -result;
                    }
                    break;
                }
            }

            return result;
        }



        /// <summary>
        /// A column index beyond an item's sub-items leaves that text at the value the caller
        /// passed in, which is string.Empty for all comparers here, so missing cells compare as
        /// empty text.
        /// </summary>
        private void GetTexts(ListViewItem lvi1_, ListViewItem lvi2_, int columnIndex_, ref string text1, ref string text2)
        {
            if (lvi1_.SubItems.Count > columnIndex_)
            {
                text1 = lvi1_.SubItems[columnIndex_].Text;

                if (text1 == null)
                {
                    text1 = string.Empty;
                }
            }

            if (lvi2_.SubItems.Count > columnIndex_)
            {
                text2 = lvi2_.SubItems[columnIndex_].Text;

                if (text2 == null)
                {
                    text2 = string.Empty;
                }
            }
        }
        /// <summary>
        /// Used to compare the string of 2 list view items
        /// </summary>
        /// <param name="lvi1_">List item 1</param>
        /// <param name="lvi2_">List item 2</param>
        /// <param name="columnIndex_">text column</param>
        /// <returns>0 if all is equal, positive number of lvi1 greater and negative number if lvi2 greater</returns>
        public int CompareText(ListViewItem lvi1_, ListViewItem lvi2_, int columnIndex_)
        {
            string text1 = string.Empty;
            string text2 = string.Empty;
            GetTexts(lvi1_, lvi2_, columnIndex_, ref text1, ref text2);

            // Culture-sensitive and case-insensitive: "abc" and "ABC" compare equal and then fall
            // through to the next sort step.
            return String.Compare(text1, text2, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Used to compare the text of a column of 2 list view items as date time 
        /// </summary>
        /// <param name="lvi1_">List item 1</param>
        /// <param name="lvi2_">List item 2</param>
        /// <param name="columnIndex_">date time column</param>
        /// <returns>0 if all is equal, positive number of lvi1 greater and negative number if lvi2 greater</returns>
        public int CompareTextAsDateTime(ListViewItem lvi1_, ListViewItem lvi2_, int columnIndex_)
        {
            int result;

            string text1 = string.Empty;
            string text2 = string.Empty;
            GetTexts(lvi1_, lvi2_, columnIndex_, ref text1, ref text2);

            try
            {
                // DateTime.Parse uses the current culture, so the same text can order differently
                // on machines with different regional settings.
                DateTime d1 = DateTime.Parse(text1);
                DateTime d2 = DateTime.Parse(text2);
                result = DateTime.Compare(d1, d2);
            }
            catch (FormatException ex)
            {
                _log.Error("ListViewItem-Vergleich für Datumsspalte (" + columnIndex_ + ") schlägt fehl", ex);
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Used to compare the text of a column of 2 list view items as integer 
        /// </summary>
        /// <param name="lvi1_">List item 1</param>
        /// <param name="lvi2_">List item 2</param>
        /// <param name="columnIndex_">integer column</param>
        /// <returns>0 if all is equal, positive number of lvi1 greater and negative number if lvi2 greater</returns>
        public int CompareTextAsInteger(ListViewItem lvi1_, ListViewItem lvi2_, int columnIndex_)
        {
            int result;

            string text1 = string.Empty;
            string text2 = string.Empty;
            GetTexts(lvi1_, lvi2_, columnIndex_, ref text1, ref text2);

            try
            {
                long i1 = long.Parse(text1);
                long i2 = long.Parse(text2);
                result = i1.CompareTo(i2);
            }
            catch (OverflowException)
            {
                try
                {
                    ulong i1 = ulong.Parse(text1);
                    ulong i2 = ulong.Parse(text2);
                    result = i1.CompareTo(i2);
                }
                catch (FormatException ex)
                {
                    _log.Error("ListViewItem-Vergleich für UInt64-Spalte (" + columnIndex_ + ") schlägt fehl", ex);
                    result = 0;
                }
            }
            catch (FormatException ex)
            {
                _log.Error("ListViewItem-Vergleich für Int64-Spalte (" + columnIndex_ + ") schlägt fehl", ex);
                result = 0;
            }
            
            return result;
        }

        #endregion
    } // ListViewSorter
}
