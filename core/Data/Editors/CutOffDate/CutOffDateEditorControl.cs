/*
 * Lets the user pick a cut-off date by choosing a month-end day on a trackbar, with checkboxes to
 * skip the first due date or deactivate the date. A reference date (today, or a valid DeviceDate)
 * is turned into the _dicCutOffDates table covering NumberOfMonths months. PrintCutOffDateControl
 * loads ActualCutOffDateForDevice into the controls. Every trackbar or checkbox change then runs
 * CreateCutOffDate followed by DisplayCutOffDate, which rewrites ActualCutOffDateForDevice and the
 * bold date label. Callers set MonthlyWalkByModeState, IsPermanentWalkBy, DeviceDate and a
 * non-null ActualCutOffDateForDevice before calling PrintCutOffDateControl, which reads all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data.Editors.CutOffDate
{
    /// <summary class="CutOffDateEditorControl">
    /// The CutOffDateEditorControl class implements an editor control for setting a cut off date.
    /// It provides a number of x months from a reference date.
    /// </summary>
    internal sealed class CutOffDateEditorControl : EditorControlBase
    {
        /// <summary>
        /// Span in months of the table built by GetPossibleCutOffDays in UpdateReferenceDateTime.
        /// </summary>
        private const int NumberOfMonths = 24;
        /// <summary>
        /// Written only by CreateCutOffDate, so it stays null, and the label keeps its designer
        /// text, until the first date is built.
        /// </summary>
        private TaldetecDateTime _actualCutOffDateForDisplay;
        private TaldetecDateTime _deviceDate;
        /// <summary>
        /// Looked up by FindCutOffYear and FindCutOffYearIndex to resolve a month-day into a year;
        /// replaced whenever the reference date changes.
        /// </summary>
        private Dictionary<int, List<string>> _dicCutOffDates;
        /// <summary>
        /// Indexed directly by the trackbar value when a tooltip is shown.
        /// </summary>
        private readonly string[] _trackBarToolTips;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chCutOffDateOff;
        private System.Windows.Forms.CheckBox chCutOffDateNext;
        private ButtonCancel btnCancel;
        private ButtonOk btnOK;
        private System.Windows.Forms.Label lbNameMonths;
        private System.Windows.Forms.Label lbUnitMonths;
        private System.Windows.Forms.Label lbNameCutOffDate;
        private System.Windows.Forms.Label lbDisplayCutOffDate;
        private MonthTrack monthTrack1;

        /// <summary>
        /// Serves as input, read by PrintCutOffDateControl and CustomCtrl2Select, and as output,
        /// overwritten by every CreateCutOffDate.
        /// </summary>
        public TaldetecDateTime ActualCutOffDateForDevice { get; set; }

        public TaldetecDateTime DeviceDate
        {
            set
            {
                // An invalid device date falls back to today at midnight; only the table is
                // rebuilt, so the shown date changes on the next CreateCutOffDate.
                _deviceDate = value;
                if (_deviceDate.Valid)
                {
                    UpdateReferenceDateTime(_deviceDate);
                }
                else
                {
                    UpdateReferenceDateTime(new TaldetecDateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
                }
            }
        }

        /// <summary>
        /// Read only by PrintCutOffDateControl, where an enabled, non-permanent walk-by forbids
        /// deactivating the date.
        /// </summary>
        public DataItemActualCutoffDateBase.EState MonthlyWalkByModeState { private get; set; }
        public bool IsPermanentWalkBy { private get; set; }

        public bool IsCutoffVisible { get; set; }
        /// <summary>
        /// Has two meanings: with IsCutoffVisible the checkbox stays visible and is enabled or
        /// disabled; without it the checkbox is shown or hidden and the layout below is shifted.
        /// </summary>
        public bool IsCutoffDisablingAllowed
        {
            get
            {
                return this.IsCutoffVisible ? this.chCutOffDateOff.Enabled : this.chCutOffDateOff.Visible;
            }
            set
            {
                if (this.IsCutoffVisible)
                {
                    this.chCutOffDateOff.Enabled = value;
                }
                else if (this.chCutOffDateOff.Visible != value)
                {
                    this.chCutOffDateOff.Visible = value;
                    this.AdjustCutOffDateControls();
                }
            }
        }

        /// <summary>
        /// Returns early if the controls it moves do not exist yet, for example when the property
        /// is set before InitializeComponent.
        /// </summary>
        private void AdjustCutOffDateControls()
        {
            if (this.lbNameCutOffDate == null || this.lbDisplayCutOffDate == null || this.btnOK == null || this.btnCancel == null)
            {
                return;
            }

            if (this.chCutOffDateOff.Visible == false)
            {
                if (this.chCutOffDateOff.Top != this.lbNameCutOffDate.Top)
                {
                    // With designer values, checkbox Top 102 and label Top 131 give decY 29: the
                    // label row, date display and buttons move up 29 and the height shrinks by 29,
                    // so the label takes the checkbox's row.
                    int decY = this.lbNameCutOffDate.Top - this.chCutOffDateOff.Top;
                    if (decY > 0)
                    {
                        this.lbNameCutOffDate.Top -= decY;
                        this.lbDisplayCutOffDate.Top -= decY;
                        this.btnOK.Top -= decY;
                        this.btnCancel.Top -= decY;
                        this.Height -= decY;
                    }
                }
            }
        }

        public bool IsSkipFirstDueDayAllowed
        {
            get
            {
                return this.chCutOffDateNext.Enabled;
            }
            set
            {
                this.chCutOffDateNext.Enabled = value;
            }
        }

        /// <summary>
        /// The DevExpress trackbar lives inside the MonthTrack wrapper; every value read, write and
        /// event hook goes through here.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl TrackCutOffDate
        {
            get
            {
                return this.monthTrack1.TrackBarCtrl;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CutOffDateEditorControl()
        {
            InitializeComponent();
            // MinimumSize is taken from the designer size, before the width is widened further
            // down.
            InitInstance(btnOK, btnCancel);
            this.MinimumSize = this.Size;

            this.lbDisplayCutOffDate.Font = new Font("Arial", 9, FontStyle.Bold);

            // Builds the table now so the handlers have data even if DeviceDate is never set.
            UpdateReferenceDateTime(new TaldetecDateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));

            this._trackBarToolTips = CutOffDateMethods.LastMonthDaysLong;

            //
            // Find the longest text to layout the controls
            //
            int maxWidth = 0;
            // With designer widths 93, 160, 139 and 88 this yields 160, and those three controls
            // are then forced to 160.
            if (lbNameMonths.Width > maxWidth)
                maxWidth = lbNameMonths.Width;
            if (chCutOffDateNext.Width > maxWidth)
                maxWidth = chCutOffDateNext.Width;
            if (chCutOffDateOff.Width > maxWidth)
                maxWidth = chCutOffDateOff.Width;
            if (lbNameCutOffDate.Width > maxWidth)
                maxWidth = lbNameCutOffDate.Width;

            // Prevent reset the layout
            chCutOffDateNext.AutoSize = false;
            chCutOffDateOff.AutoSize = false;
            lbNameCutOffDate.AutoSize = false;

            // Make the controls the same width
            chCutOffDateNext.Width = maxWidth;
            chCutOffDateOff.Width = maxWidth;
            lbNameMonths.Width = maxWidth;

            // 
            // Arrange controls in a nice layout
            //
            int xLbNameMonths = lbNameMonths.Right + lbNameMonths.Left;
            // Example: lbNameMonths spans 8 to 168, giving 176; the skip checkbox gives 168 - 16 =
            // 152; the trackbar moves from 115 to 176. It is only ever moved right.
            int xChNextCutOffDate = chCutOffDateNext.Right - chCutOffDateNext.Left * 2;
            int xStartTrack = Math.Max(xLbNameMonths, xChNextCutOffDate);
            if (monthTrack1.Left < xStartTrack)
                monthTrack1.Left = xStartTrack;

            // Keeps the unit label one left margin past the trackbar; with the example it moves
            // from 354 to 411 + 8 = 419.
            int left = monthTrack1.Right + lbNameMonths.Left;
            if (lbUnitMonths.Left < left)
                lbUnitMonths.Left = left;

            // Places the date display just inside the right edge of the deactivate checkbox, 168 -
            // 17 = 151 in the example.
            int x = chCutOffDateOff.Right - 17;
            lbDisplayCutOffDate.Left = x;

            int width = lbNameMonths.Width + monthTrack1.Width + lbUnitMonths.Width;
            // Example: 160 + 235 + 40 = 435 plus 4 * 8 gives 467, wider than the designer's 402,
            // so the control is widened.
            int formWidth = width + lbNameMonths.Left * 4;
            if (formWidth > this.Width)
                this.Width = formWidth;

            // Finish the constructor
            TrackCutOffDate.ValueChanged += OnTrackCutOffDateValueChanged;
            // Hooked after layout; from here on every value change rebuilds and shows the date.
            TrackCutOffDate.BeforeShowValueToolTip += OnTrackCutOffDateShowValueToolTip;
        }

        protected override void SetupTranslatedTexts()
        {
            // Replaces the German designer texts with translated ones.
            this.lbNameMonths.Text = MultiLangBase<ml>.ml_string(6025, "Due date month");
            this.chCutOffDateOff.Text = MultiLangBase<ml>.ml_string(6003, "Deactivate due date");
            this.lbUnitMonths.Text = MultiLangBase<ml>.ml_string(6024, "Month");
            this.lbNameCutOffDate.Text = MultiLangBase<ml>.ml_string(6004, "1st due date on:");
            this.chCutOffDateNext.Text = MultiLangBase<ml>.ml_string(6005, "Skip 1st due date");
        }

        public override void SetDefaultFocus()
        {
            Control customCtrl2SelectCandidate = this.CustomCtrl2Select();
            this.TriggerTimerToSetFocus(customCtrl2SelectCandidate);
        }

        private Control CustomCtrl2Select()
        {
            // Focuses the trackbar when a real date is set, otherwise the deactivate checkbox; a
            // null date also selects the checkbox.
            return (this.ActualCutOffDateForDevice != null) && (this.ActualCutOffDateForDevice.IsSpecialValue == false)
                ? this.TrackCutOffDate as Control : this.chCutOffDateOff;
        }

        /// <summary>
        /// Prints the cut off date.
        /// </summary>
        public void PrintCutOffDateControl()
        {
            // Setting this false either disables or hides the deactivate checkbox, depending on
            // IsCutoffVisible, which changes the branch taken below.
            if (this.MonthlyWalkByModeState == DataItemActualCutoffDateBase.EState.Enabled && (!this.IsPermanentWalkBy))
            {
                this.IsCutoffDisablingAllowed = false;
            }
            // A special value is treated as having no real date.
            if (ActualCutOffDateForDevice.IsSpecialValue)
            {
                // Checking the box raises CutOffDateOffCheckedChanged, which builds the inactive
                // date and locks the trackbar.
                if (this.IsCutoffDisablingAllowed)
                {
                    // deactivate cutoff date, if the monthly walk by is activated
                    chCutOffDateOff.Checked = true;
                }
                else
                {
                    // Show first cutoff date
                    chCutOffDateNext.Checked = false;
                    // Setting the value raises ValueChanged only when it differs, so the
                    // displayed date is rebuilt here as well.
                    TrackCutOffDate.Value = 0; // First value
                    CreateCutOffDate();
                    DisplayCutOffDate();
                }
                return;
            }
            
            // For a non-simple date the skip checkbox is derived from the table: a year index
            // other than 1 for this month-day means the first due date is skipped.
            if (ActualCutOffDateForDevice.DateIntervals != TaldetecDateTime.EDateIntervals.SimpleDate)
            {
                chCutOffDateOff.Checked = false;
                int day = ActualCutOffDateForDevice.Day;
                int month = ActualCutOffDateForDevice.Month;
                // Day unpadded, month two digits, trailing dot; day 5 and month 3 give "5.03.". It
                // must equal an entry of LastMonthDays or SetTrackbarValue leaves the trackbar
                // unchanged.
                string monthDayForDevice = string.Format("{0}.{1:D2}.", day, month);
                chCutOffDateNext.Checked = CutOffDateMethods.FindCutOffYearIndex(this._dicCutOffDates, monthDayForDevice, ActualCutOffDateForDevice.Year) != 1;
                // The checkbox and trackbar raise their change events only when their values
                // differ, and each event rebuilds ActualCutOffDateForDevice from the controls.
                SetTrackbarValue(monthDayForDevice);
            }
            else if (ActualCutOffDateForDevice.DateIntervals == TaldetecDateTime.EDateIntervals.SimpleDate)
            {
                // Unlike the branch above, a simple date leaves the skip checkbox as it is.
                chCutOffDateOff.Checked = false;
                int day = ActualCutOffDateForDevice.Day;
                int month = ActualCutOffDateForDevice.Month;
                string monthDayForDevice = string.Format("{0}.{1:D2}.", day, month);
                SetTrackbarValue(monthDayForDevice);
            }
        }

        private void UpdateReferenceDateTime(TaldetecDateTime dateTime_)
        {
            this._dicCutOffDates = CutOffDateMethods.GetPossibleCutOffDays(NumberOfMonths, dateTime_);
        }

        private string GetDayMonth()
        {
            // The trackbar value is used as the array index, so its range must fit LastMonthDays.
            return CutOffDateMethods.LastMonthDays[this.TrackCutOffDate.Value];
        }
        
        /// <summary>
        /// Empty or unknown month-days leave the trackbar untouched; the first case-insensitive
        /// match wins.
        /// </summary>
        private void SetTrackbarValue(string monthDay_)
        {
            if (string.IsNullOrEmpty(monthDay_))
            {
                return;
            }
            //
            // Update the cut off date
            //
            int trackIndex = -1;
            for (int i = 0; i < CutOffDateMethods.LastMonthDays.Length; ++i)
            {
                string day = CutOffDateMethods.LastMonthDays[i];
                if (day.Equals(monthDay_, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    trackIndex = i;
                    break;
                }
            }
            if (trackIndex < 0)
            {
                return;
            }
            // Set the trackbar
            this.TrackCutOffDate.Value = trackIndex;
        }

        /// <summary>
        /// Month-day saved when the date is deactivated, restored when it is reactivated; empty at
        /// first, so SetTrackbarValue ignores it.
        /// </summary>
        private string _storeMonthDay = string.Empty;
        private void CreateCutOffDate()
        {
            int year = 0;
            string MonthDay = GetDayMonth();

            // Analyse the form
            bool isSameYear = false;
            bool isInativeCutOff = false;

            // Deactivation wins over skipping; otherwise the year comes from the table, with
            // occurrence 2 when skipping and 1 otherwise.
            if (chCutOffDateOff.Checked)
            {
                isInativeCutOff = true;
            }
            else if (chCutOffDateNext.Checked)
            {
                year = CutOffDateMethods.FindCutOffYear(this._dicCutOffDates, MonthDay, 2);
            }
            else
            {
                year = CutOffDateMethods.FindCutOffYear(this._dicCutOffDates, MonthDay, 1);
                // Only the unskipped case is flagged as the same year for CreateCutOffDate.
                isSameYear = true;
            }

            //
            // Create a new cut off date
            //
            if (isInativeCutOff)
            {
                this.ActualCutOffDateForDevice = CutOffDateMethods.CreateInactiveCutOffDate();
                // In the inactive case the display value is a new TaldetecDateTime built from the
                // device value.
                this._actualCutOffDateForDisplay = new TaldetecDateTime(this.ActualCutOffDateForDevice);
            }
            else
            {
                TaldetecDateTime cutOffDateForDevice;
                CutOffDateMethods.CreateCutOffDate(out cutOffDateForDevice,
                    out this._actualCutOffDateForDisplay, isSameYear, year, MonthDay);
                this.ActualCutOffDateForDevice = cutOffDateForDevice;
            }
        }

        /// <summary>
        /// Setup the control to show the currently selected cut off date
        /// </summary>
        private void DisplayCutOffDate()
        {
            // Does nothing until CreateCutOffDate has produced a display value.
            if (this._actualCutOffDateForDisplay != null)
            {
                this.lbDisplayCutOffDate.Text = this._actualCutOffDateForDisplay.ToString();
            }
        }

        /// <summary>
        /// Events of the Track, TrackBar, etc...
        /// </summary>
        private void OnTrackCutOffDateShowValueToolTip(object sender_, TrackBarValueToolTipEventArgs evArgs_)
        {
            ShowToolTip(sender_, evArgs_, this._trackBarToolTips[this.TrackCutOffDate.Value]);
        }

        private void ShowToolTip(object sender_, TrackBarValueToolTipEventArgs evArgs_, string displayTooltip_)
        {
            // Values 0 to 11 all get the same text; any other value leaves the tooltip untouched,
            // but the array lookup above runs first.
            switch ((sender_ as TrackBarControl).Value)
            {
                case 0: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 1: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 2: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 3: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 4: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 5: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 6: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 7: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 8: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 9: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 10: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                case 11: { evArgs_.ShowArgs.ToolTip = displayTooltip_; break; }
                default: break;
            }
        }

        private void OnTrackCutOffDateValueChanged(object sender_, EventArgs evArgs_)
        {
            CreateCutOffDate();
            DisplayCutOffDate();
        }

        private void CutOffDateNextCheckedChanged(object sender_, EventArgs evArgs_)
        {
            CreateCutOffDate();
            DisplayCutOffDate();
        }

        private bool _storeNextCutOffDate = false;
        /// <summary>
        /// The month-day and skip state are stored before the trackbar is reset to 0, because that
        /// reset loses them; the handlers fired by the resets rebuild the inactive date again.
        /// </summary>
        private void CutOffDateOffCheckedChanged(object sender_, EventArgs evArgs_)
        {
            if (chCutOffDateOff.Checked)
            {
                this._storeMonthDay = this.GetDayMonth();
                this._storeNextCutOffDate = chCutOffDateNext.Checked;
                this.CreateCutOffDate();
                this.DisplayCutOffDate();

                // Inactivate the following controls
                this.TrackCutOffDate.Enabled = false;
                this.TrackCutOffDate.Value = 0;
                chCutOffDateNext.Enabled = false;
                chCutOffDateNext.Checked = false;
            }
            else
            {
                // Restoring the skip state first fires CutOffDateNextCheckedChanged with the
                // trackbar still at 0.
                this.chCutOffDateNext.Checked = this._storeNextCutOffDate;

                // Activate the following controls
                this.TrackCutOffDate.Enabled = true;
                chCutOffDateNext.Enabled = true;
                this.SetTrackbarValue(this._storeMonthDay);

                // Force an update
                OnTrackCutOffDateValueChanged(this, new System.EventArgs());
            }
        }

        protected override void OnPaint(PaintEventArgs eArgs_)
        {
            base.OnPaint(eArgs_);
            // The wrapper paints its focus cue after the base painting.
            monthTrack1.DrawFocus(eArgs_);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor later widens and moves these controls, and
        /// SetupTranslatedTexts replaces the German texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.chCutOffDateOff = new System.Windows.Forms.CheckBox();
            this.chCutOffDateNext = new System.Windows.Forms.CheckBox();
            this.btnCancel = new ButtonCancel();
            this.btnOK = new ButtonOk();
            this.lbNameMonths = new System.Windows.Forms.Label();
            this.lbUnitMonths = new System.Windows.Forms.Label();
            this.lbNameCutOffDate = new System.Windows.Forms.Label();
            this.lbDisplayCutOffDate = new System.Windows.Forms.Label();
            this.monthTrack1 = new MonthTrack();
            this.SuspendLayout();
            // 
            // chCutOffDateOff
            // 
            this.chCutOffDateOff.AutoSize = true;
            this.chCutOffDateOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chCutOffDateOff.Location = new System.Drawing.Point(8, 102);
            this.chCutOffDateOff.Name = "chCutOffDateOff";
            this.chCutOffDateOff.Size = new System.Drawing.Size(139, 19);
            this.chCutOffDateOff.TabIndex = 2;
            this.chCutOffDateOff.Text = "Stichtag deaktivieren";
            this.chCutOffDateOff.UseVisualStyleBackColor = true;
            this.chCutOffDateOff.CheckedChanged += new System.EventHandler(this.CutOffDateOffCheckedChanged);
            // 
            // chCutOffDateNext
            // 
            this.chCutOffDateNext.AutoSize = true;
            this.chCutOffDateNext.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chCutOffDateNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chCutOffDateNext.Location = new System.Drawing.Point(8, 77);
            this.chCutOffDateNext.Name = "chCutOffDateNext";
            this.chCutOffDateNext.Size = new System.Drawing.Size(160, 19);
            this.chCutOffDateNext.TabIndex = 1;
            this.chCutOffDateNext.Text = "1. Stichtag überspringen";
            this.chCutOffDateNext.UseVisualStyleBackColor = true;
            this.chCutOffDateNext.CheckedChanged += new System.EventHandler(this.CutOffDateNextCheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(222, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(55, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(128, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lbNameMonths
            // 
            this.lbNameMonths.AutoSize = true;
            this.lbNameMonths.Location = new System.Drawing.Point(8, 20);
            this.lbNameMonths.Name = "lbNameMonths";
            this.lbNameMonths.Size = new System.Drawing.Size(93, 15);
            this.lbNameMonths.TabIndex = 12;
            this.lbNameMonths.Text = "Stichtagsmonat";
            // 
            // lbUnitMonths
            // 
            this.lbUnitMonths.AutoSize = true;
            this.lbUnitMonths.Font = new System.Drawing.Font("Arial", 9F);
            this.lbUnitMonths.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbUnitMonths.Location = new System.Drawing.Point(354, 20);
            this.lbUnitMonths.Name = "lbUnitMonths";
            this.lbUnitMonths.Size = new System.Drawing.Size(40, 15);
            this.lbUnitMonths.TabIndex = 13;
            this.lbUnitMonths.Text = "Monat";
            // 
            // lbNameCutOffDate
            // 
            this.lbNameCutOffDate.AutoSize = true;
            this.lbNameCutOffDate.Font = new System.Drawing.Font("Arial", 9F);
            this.lbNameCutOffDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbNameCutOffDate.Location = new System.Drawing.Point(8, 131);
            this.lbNameCutOffDate.Name = "lbNameCutOffDate";
            this.lbNameCutOffDate.Size = new System.Drawing.Size(88, 15);
            this.lbNameCutOffDate.TabIndex = 11;
            this.lbNameCutOffDate.Text = "1. Stichtag am:";
            // 
            // lbDisplayCutOffDate
            // 
            this.lbDisplayCutOffDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbDisplayCutOffDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDisplayCutOffDate.Location = new System.Drawing.Point(161, 124);
            this.lbDisplayCutOffDate.Name = "lbDisplayCutOffDate";
            this.lbDisplayCutOffDate.Size = new System.Drawing.Size(111, 28);
            this.lbDisplayCutOffDate.TabIndex = 10;
            this.lbDisplayCutOffDate.Text = "31.05.2012";
            this.lbDisplayCutOffDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // monthTrack1
            // 
            this.monthTrack1.Location = new System.Drawing.Point(115, 8);
            this.monthTrack1.Name = "monthTrack1";
            this.monthTrack1.Size = new System.Drawing.Size(235, 55);
            this.monthTrack1.TabIndex = 14;
            // 
            // CutOffDateEditorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.monthTrack1);
            this.Controls.Add(this.lbNameCutOffDate);
            this.Controls.Add(this.lbDisplayCutOffDate);
            this.Controls.Add(this.lbUnitMonths);
            this.Controls.Add(this.chCutOffDateNext);
            this.Controls.Add(this.lbNameMonths);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chCutOffDateOff);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.MaximumSize = new System.Drawing.Size(600, 220);
            this.MinimumSize = new System.Drawing.Size(350, 100);
            this.Name = "CutOffDateEditorControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(402, 205);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
