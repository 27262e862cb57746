/*
 * Describes REP table layouts and keeps them in a searchable list. Each TableFormat stores a type
 * key plus header and body column lists, and it turns either list into one output line through
 * RepFormatFunctions.CreateRepLine. TableFormatCollection starts with an empty list.
 * AddTableFormat appends to it, and FindTableFormat returns the first entry whose type key equals
 * the requested one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Taldetec.Api.Logging;

namespace Taldetec.Plugins.Export.Rep
{
    internal class TableFormat
    {
        // ------------------------------------------------------------------
        #region fields

        private string _tableFormatName;
        /// <summary>
        /// These fields keep the exact list references passed to the constructor, so later changes
        /// the caller makes to those lists appear in the lines built afterwards.
        /// </summary>
        private IList<string> _repHeader;
        private IList<string> _repBody;
        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region properties

        internal string TableFormatType
        {
            get;
            private set;
        }

        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region constructor

        public TableFormat(string tableFormatType, string tableFormatName, IList<string> repHeader, IList<string> repBody)
        {
            // None of the arguments is checked, so null values are stored as given.
            TableFormatType = tableFormatType;
            _tableFormatName = tableFormatName;
            _repHeader = repHeader;
            _repBody = repBody;
        }

        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region instance functions(public)

        internal string CreateTableHeadLine()
        {
            // Every call rebuilds the line from the current contents of the header list.
            return RepFormatFunctions.CreateRepLine(_repHeader);
        }

        internal string CreateTableBodyLine()
        {
            return RepFormatFunctions.CreateRepLine(_repBody);
        }

        #endregion
        // ------------------------------------------------------------------

    } // class TableFormat

    internal class TableFormatCollection
    {
        // ------------------------------------------------------------------
        #region properties

        internal IList<TableFormat> TableFormatCollection1
        {
            get;
            private set;
        }
        #endregion
        // ------------------------------------------------------------------


        // ------------------------------------------------------------------
        #region constructor

        public TableFormatCollection()
        {
            InitInstance();
        }

        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region instance functions (public)

        internal void AddTableFormat(TableFormat tableFormat_)
        {
            // The constructor always sets this list. List<T> does not throw NotSupportedException
            // on Add, so the catch only takes effect if a read-only or fixed-size list is assigned
            // instead. In that case the message is written through Tracker and the item is skipped
            // without rethrowing. A null tableFormat_ is added like any other item.
            if (TableFormatCollection1 != null)
            {
                try
                {
                    TableFormatCollection1.Add(tableFormat_);
                }
                catch (NotSupportedException nse)
                {
                    Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), nse.Message, "");
                }
            }
        }

        /// <summary>
        /// Scans the list in insertion order, skips null entries and compares with ==, which is
        /// ordinal and case-sensitive, so "repozw" does not match "RepOzw". If two entries share a
        /// type, the first one added is returned. If nothing matches, the result is null.
        /// </summary>
        internal TableFormat FindTableFormat(string tableFormatType_)
        {
            TableFormat tableFormat = null;
            foreach (TableFormat tf in TableFormatCollection1)
            {
                if (tf != null)
                {
                    if (tf.TableFormatType == tableFormatType_)
                    {
                        tableFormat = tf;
                        break;
                    }
                }
            }

            return tableFormat;
        }
        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region instance functions (private)

        private void InitInstance()
        {
            // Starts as an empty List, so FindTableFormat returns null until a format is added.
            TableFormatCollection1 = new List<TableFormat>();
        }

        #endregion
        // ------------------------------------------------------------------

    } // class TableFormatCollection
} // namespace Taldetec.Plugins.Export.Rep
