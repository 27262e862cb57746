namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using Taldetec.Api.Gui.Design.Common.View.Components.Display;
    using Taldetec.Communication;
    using Taldetec.Communication.Events;
    using Taldetec.Tests.MainWindow;
    using Xunit;

    /// <summary>
    /// Drives a device mask in the main window (MainWindowRun) as a user does: F3 opens the mask of
    /// the device on the line, which reads it at once; a value is read from the editor beside its
    /// label; a button of the mask or an item of the Actions menu (where the mask's items are merged)
    /// is pressed by its text, and the job it starts is waited for: the mask's Readout button is
    /// disabled while a job runs.
    /// </summary>
    internal static class MaskJob
    {
        /// <summary>
        /// F3 opens the mask of the family's stand-in after a first message box; the body runs on the
        /// mask read, and the main window closes with the mask (Yes to its question).
        /// </summary>
        public static void OnMask(string family_, Action<MainWindowRun, Form, MeterStandIn> body_)
        {
            // the first handler of port changes, before the main window's and the mask's
            ComManager.Inst.ComPortChanged += OnPortChanged;
            try
            {
                MainWindowRun.Show(run_ =>
                {
                    using (var meter = new MeterStandIn(family_))
                    {
                        try
                        {
                            Taldetec.Api.Gui.TaldetecMsgBox.Show(run_.Form, "No serial interface configured!");
                            body_(run_, Open(run_), meter);
                        }
                        finally
                        {
                            run_.MsgBoxButton = "buttonTextYes";
                        }
                    }
                });
            }
            finally
            {
                ComManager.Inst.ComPortChanged -= OnPortChanged;
            }
        }

        /// <summary> Set by PressThenReadout until a session gives its port back. </summary>
        private static ManualResetEvent _release;

        /// <summary> Set by PressThenReadout as it presses Readout. </summary>
        private static readonly ManualResetEvent _pressing = new ManualResetEvent(false);

        private static Button _readOut;

        /// <summary>
        /// A port given back (free, with the closed connection's id) tells PressThenReadout. Where Readout
        /// is enabled meanwhile, the release's event lasts until it is pressed (a quick user), as a slow
        /// port's release does.
        /// </summary>
        private static void OnPortChanged(object sender_, ComPortChangedEvArgs evArgs_)
        {
            ManualResetEvent release = _release;
            if (release != null && evArgs_.ReservedBySession == Guid.Empty && evArgs_.ConnectionId != Guid.Empty)
            {
                _release = null;
                release.Set();
                if (_readOut.Enabled && _pressing.WaitOne(30000))
                    Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Presses the mask's button of the text and, once its session gives the port back, Readout as
        /// soon as it is enabled (a user reading right as a Configuring ends); waits for the read and
        /// returns the status the pressed job ended with.
        /// </summary>
        public static string PressThenReadout(MainWindowRun run_, Form mask_, string text_)
        {
            var release = new ManualResetEvent(false);
            _readOut = Button(mask_, "&Readout");
            _pressing.Reset();
            _release = release;
            Button button = Button(mask_, text_);
            Assert.True(button.Enabled, text_ + " is disabled");
            button.PerformClick();
            Wait(run_, () => release.WaitOne(0), "the port's release", 90);
            Wait(run_, () => _readOut.Enabled, "the job's end", 30);
            string status = Status(mask_);
            _pressing.Set();
            Press(run_, mask_, "&Readout");
            return status;
        }

        /// <summary> F3: the mask opens and reads the device; returns it once the read has ended. </summary>
        public static Form Open(MainWindowRun run_)
        {
            run_.MenuItem("MbrActions", "MbrReadout").PerformClick();
            run_.PumpUntil(() => run_.Form.MdiChildren.Length > 0, "the mask");
            Form mask = run_.Form.MdiChildren[0];
            WaitForJob(run_, mask);
            return mask;
        }

        /// <summary> The text of the first editor right of the label shown in its table row, where it is seen. </summary>
        public static string Value(Form mask_, string label_)
        {
            Control label = MainWindowRun.Descendants(mask_).FirstOrDefault(c_ => c_.Visible && c_.Text == label_ && c_.Parent is TableLayoutPanel);
            Assert.True(label != null, "no label " + label_);
            var table = (TableLayoutPanel)label.Parent;
            TableLayoutPanelCellPosition cell = table.GetPositionFromControl(label);
            Control value = Enumerable.Range(cell.Column + 1, table.ColumnCount - cell.Column - 1)
                .Select(c_ => table.GetControlFromPosition(c_, cell.Row)).First(c_ => c_ != null);
            Assert.True(table.ClientRectangle.Contains(value.Bounds), label_ + ": its value lies out of sight at " + value.Bounds);
            // a box lower than its font's line shows none of its text under Mono
            Assert.True(value.ClientSize.Height >= value.Font.Height, label_ + ": its value box is too low for its text: " + value.ClientSize);
            return value.Text;
        }

        /// <summary> The text of the mask's status bar: how its last job ended. </summary>
        public static string Status(Form mask_)
        {
            return MainWindowRun.Descendants(mask_).OfType<StatusViewer>().Single(v_ => v_.Visible).Controls.OfType<Label>().Single().Text;
        }

        /// <summary> The mask's button whose text begins with the text given. </summary>
        public static Button Button(Form mask_, string text_)
        {
            Button button = MainWindowRun.Descendants(mask_).OfType<Button>().FirstOrDefault(b_ => b_.Text.StartsWith(text_));
            Assert.True(button != null, "no button " + text_);
            return button;
        }

        /// <summary> The item of the Actions menu whose text begins with the text given. </summary>
        public static ToolStripItem MenuItem(MainWindowRun run_, string text_)
        {
            ToolStripItem item = Items(run_.MenuItem("MbrActions").DropDownItems).FirstOrDefault(i_ => i_.Text.StartsWith(text_));
            Assert.True(item != null, "no menu item " + text_);
            return item;
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items_)
        {
            foreach (ToolStripItem item in items_)
            {
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    foreach (ToolStripItem child in Items(dropDown.DropDownItems))
                        yield return child;
            }
        }

        /// <summary> Presses the mask's button (else the Actions menu's item) of the text and waits for the job it starts. </summary>
        public static void Press(MainWindowRun run_, Form mask_, string text_)
        {
            Button button = MainWindowRun.Descendants(mask_).OfType<Button>().FirstOrDefault(b_ => b_.Text.StartsWith(text_));
            if (button != null)
            {
                Assert.True(button.Enabled, text_ + " is disabled");
                button.PerformClick();
            }
            else
            {
                ToolStripItem item = MenuItem(run_, text_);
                Assert.True(item.Enabled, text_ + " is disabled");
                item.PerformClick();
            }
            WaitForJob(run_, mask_);
        }

        /// <summary> Waits until the mask's job has started and ended (its Readout button is disabled, then enabled). </summary>
        public static void WaitForJob(MainWindowRun run_, Form mask_)
        {
            Button readOut = Button(mask_, "&Readout");
            Wait(run_, () => !readOut.Enabled, "the job's start", 20);
            Wait(run_, () => readOut.Enabled, "the job's end", 90);
        }

        /// <summary> Shows the editor of the row of the caption (a row under a category) in the property grid shown. </summary>
        private static PropertyGridControl ShowEditor(Form mask_, string caption_)
        {
            PropertyGridControl grid = MainWindowRun.Descendants(mask_).OfType<PropertyGridControl>().First(g_ => g_.Visible);
            grid.FocusedRow = grid.Rows.SelectMany(r_ => r_.ChildRows).First(r_ => r_.Properties.Caption == caption_);
            grid.ShowEditor();
            return grid;
        }

        /// <summary> The text the editor of the row of the caption shows in the property grid shown (a row under a category); a text given is typed in first. </summary>
        public static string GridValue(Form mask_, string caption_, string newText_ = null)
        {
            PropertyGridControl grid = ShowEditor(mask_, caption_);
            if (newText_ != null)
            {
                // typed into the editor's text box, as a user does
                MainWindowRun.Descendants(grid.ActiveEditor).OfType<TextBox>().First().Text = newText_;
                grid.PostEditor();
            }
            string text = grid.ActiveEditor.Text;
            grid.HideEditor();
            return text;
        }

        /// <summary> Types the text into the text box of the editor of the row of the caption in the property grid shown and leaves it. </summary>
        public static void SetGridValue(Form mask_, string caption_, string text_)
        {
            PropertyGridControl grid = ShowEditor(mask_, caption_);
            MainWindowRun.Descendants(grid.ActiveEditor).OfType<TextBox>().First().Text = text_;
            grid.CloseEditor();
        }

        /// <summary> Picks the item of the text from the list the combo box editor of the row of the caption in the property grid shown opens, and leaves it. </summary>
        public static void PickGridValue(Form mask_, string caption_, string item_)
        {
            PropertyGridControl grid = ShowEditor(mask_, caption_);
            var combo = (ComboBoxEdit)grid.ActiveEditor;
            combo.ShowPopup();
            ListBox list = Application.OpenForms.Cast<Form>().SelectMany(MainWindowRun.Descendants).OfType<ListBox>().First(l_ => l_.Visible);
            list.SelectedIndex = Enumerable.Range(0, list.Items.Count).First(i_ => combo.Properties.GetDisplayText(list.Items[i_]) == item_);
            combo.ClosePopup();
            grid.CloseEditor();
        }

        /// <summary> Ticks the check box of the text in the popup the editor of the row of the caption in the property grid shown opens, presses its OK and leaves it. </summary>
        public static void TickGridPopup(Form mask_, string caption_, string box_)
        {
            PropertyGridControl grid = ShowEditor(mask_, caption_);
            var popup = (PopupContainerEdit)grid.ActiveEditor;
            popup.ShowPopup();
            MainWindowRun.Descendants(popup.Properties.PopupControl).OfType<CheckEdit>().First(c_ => c_.Visible && c_.Text == box_).Toggle();
            MainWindowRun.Descendants(popup.Properties.PopupControl).OfType<Button>().First(b_ => b_.Text == "&OK").PerformClick();
            grid.CloseEditor();
        }

        private static void Wait(MainWindowRun run_, Func<bool> condition_, string what_, int seconds_)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds_);
            while (!condition_())
            {
                Assert.True(DateTime.Now < end, "waited in vain for " + what_ + "; answered: " + string.Join("|", run_.Seen));
                run_.Pump(20);
            }
        }
    }
}
