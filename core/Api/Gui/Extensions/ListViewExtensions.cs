/*
 * Controls a ListView's header arrows and column widths. SetSortIcon sends Win32 header messages
 * that put a sort arrow on one column and clear it from all the others. ResizeColumnsWidth sizes
 * each column to the wider of its header and its content, plus padding, and returns the summed
 * width. It moves the work to the UI thread when called from another thread.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.WinApi;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Extensions
{
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public static class ListViewExtensions
    {
        public const int LVM_FIRST = 0x1000;
        /// <summary>
        /// LVM_GETHEADER is 0x101F and returns the header control's handle; HDM_GETITEM (0x120B)
        /// and HDM_SETITEM (0x120C) read and write one header item.
        /// </summary>
        public const int LVM_GETHEADER = LVM_FIRST + 31;
        public const int HDM_FIRST = 0x1200;
        public const int HDM_GETITEM = HDM_FIRST + 11;
        public const int HDM_SETITEM = HDM_FIRST + 12;
        public static void SetSortIcon(this ListView listView_, int colIdx_, SortOrder order_)
        {
            if (listView_ == null)
            {
                throw new ArgumentNullException("listView_");
            }

            // SendMessage needs the list's window, so the ListView must already have a handle.
            if (!listView_.IsHandleCreated)
            {
                throw new InvalidOperationException("ListView not yet created, wait...");
            }

            // An out-of-range index is accepted with SortOrder.None, which clears the arrows from
            // every column.
            if ((colIdx_ < 0 || colIdx_ >= listView_.Columns.Count) && order_ != SortOrder.None)
            {
                throw new ArgumentOutOfRangeException("colIdx_", "Column Index Out Of Range");
            }

            IntPtr columnHeader = User32.SendMessage(listView_.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);

            for (int i = 0; i <= listView_.Columns.Count - 1; i++)
            {
                IntPtr ptrColIdx = new IntPtr(i);
                User32.HDITEM hdItem = new User32.HDITEM();
                // Only the format is requested, so the read-modify-write below keeps every other
                // format bit of the item.
                hdItem.mask = User32.HDITEM.Mask.Format;
                User32.SendMessage(columnHeader, HDM_GETITEM, ptrColIdx, ref hdItem);

                // HDF_SORTUP goes up showing 0 to 9, A to Z; HDF_SORTDOWN goes down with A to Z, 9 to 0 sequence
                if (order_ != SortOrder.None && i == colIdx_)
                {
                    switch (order_)
                    {
                        case SortOrder.Ascending:
                            // The opposite flag is cleared first so a column never shows both
                            // arrows.
                            hdItem.fmt &= ~User32.HDITEM.Format.SortDown;
                            hdItem.fmt |= User32.HDITEM.Format.SortUp;
                            break;
                        case SortOrder.Descending:
                            hdItem.fmt &= ~User32.HDITEM.Format.SortUp;
                            hdItem.fmt |= User32.HDITEM.Format.SortDown;
                            break;
                    }
                }
                else
                {
                    hdItem.fmt &= ~(User32.HDITEM.Format.SortDown | User32.HDITEM.Format.SortUp);
                }
                User32.SendMessage(columnHeader, HDM_SETITEM, ptrColIdx, ref hdItem);
            }
        }

        public static int ResizeColumnsWidth(this ListView listView_, int additionalWidth_ = 0, bool autoSizeLastCol_ = true)
        {
            // Returns -1 for a null or disposed list and 0 when there are no columns.
            if (listView_ == null || listView_.IsDisposed)
            {
                return -1;
            }

            // Off the UI thread, the method calls itself again through Invoke and returns that
            // result.
            if (listView_.InvokeRequired)
            {
                Func<int> invoker = () => ResizeColumnsWidth(listView_, additionalWidth_, autoSizeLastCol_);
                return (int)listView_.Invoke(invoker);
            }

            if (listView_.Columns.Count <= 0)
            {
                return 0;
            }

            if (additionalWidth_ < 0)
            {
                additionalWidth_ = 0;
            }

            listView_.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            listView_.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Header-fitted widths are saved first. Content fitting is then applied and each saved
            // width is raised to match it, so every column keeps the larger of the two.
            int[] avaiableColWidth = new int[listView_.Columns.Count];
            for (int i = 0; i < avaiableColWidth.Length; ++i)
            {
                avaiableColWidth[i] = listView_.Columns[i].Width;
            }

            if (listView_.Items.Count > 0)
            {
                listView_.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                for (int i = 0; i < avaiableColWidth.Length; ++i)
                {
                    if (avaiableColWidth[i] < listView_.Columns[i].Width)
                    {
                        avaiableColWidth[i] = listView_.Columns[i].Width;
                    }
                }
            }

            listView_.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);

            int totalWidth = 0;
            for (int i = 0; i < avaiableColWidth.Length - 1; i++)
            {
                int textWidth = avaiableColWidth[i] + additionalWidth_;
                listView_.Columns[i].Width = textWidth;
                // The width is read back after it is assigned, so the sum reflects what the
                // control accepted.
                totalWidth += listView_.Columns[i].Width;
            }

            int lastColIdx = avaiableColWidth.Length - 1;
            int width;
            if (autoSizeLastCol_)
            {
                width = -2; // -2 means the column width is determined by the width of the label
            }
            else
            {
                // Example: a saved width of 80 with additionalWidth_ 10 gives 90, then 100 after
                // the second addition. With a first column of 100, the returned total is 110+100 =
                // 210.
                width = avaiableColWidth[lastColIdx] + additionalWidth_;
                if (additionalWidth_ > 0)
                {
                    width += additionalWidth_;
                }
            }

            listView_.Columns[lastColIdx].Width = width;

            totalWidth += listView_.Columns[lastColIdx].Width;
            return totalWidth;
        }
    }
}
