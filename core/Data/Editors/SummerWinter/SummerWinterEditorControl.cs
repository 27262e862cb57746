/*
 * Edits one coded integer through a check box and two month lists. The getter builds the code from
 * the list indexes and the setter splits it back, falling back to no summer months for any code
 * without two valid months. The check box handler enables or disables both lists. The constructor
 * fills the lists and selects defaults before anything reads SelectedIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;

namespace Taldetec.Data.Editors.SummerWinter
{
    /// <summary>
    /// Drop-down for the summer metering behaviour: no summer months, or the first and the last
    /// summer month. The value is coded as first month * 100 + last month (0 = no summer months),
    /// as the summer/winter data items keep it.
    /// </summary>
    internal sealed class SummerWinterEditorControl : EditorControlBase
    {
        #region fields

        private CheckBox chkNoSummer;
        private Label lbStartMonth;
        private Label lbEndMonth;
        private ComboBox cboStartMonth;
        private ComboBox cboEndMonth;
        private ButtonOk btnOK;
        private ButtonCancel btnCancel;

        #endregion

        #region properties

        public int SummerValueRange
        {
            get
            {
                if (chkNoSummer.Checked)
                    return 0;

                // Indexes are 0-based and months 1-based, so May to September (indexes 4 and 8)
                // gives 5 * 100 + 9 = 509. No order is enforced between the months: 1103
                // round-trips as November to March.
                return (cboStartMonth.SelectedIndex + 1) * 100 + (cboEndMonth.SelectedIndex + 1);
            }
            set
            {
                // The extra % 100 keeps only two digits of the first month, so 10509 gives start 5
                // and end 9.
                int startMonth = value / 100 % 100;
                int endMonth = value % 100;
                bool isValid = startMonth >= 1 && startMonth <= 12 && endMonth >= 1 && endMonth <= 12;

                // Any code without two months from 1 to 12, such as 0 or 1300, checks no summer
                // months and leaves the lists at their last selection.
                chkNoSummer.Checked = !isValid;
                if (isValid)
                {
                    cboStartMonth.SelectedIndex = startMonth - 1;
                    cboEndMonth.SelectedIndex = endMonth - 1;
                }
            }
        }

        #endregion

        #region methods

        public SummerWinterEditorControl()
        {
            InitializeComponent();
            InitInstance(btnOK, btnCancel);

            for (int month = 1; month <= 12; month++)
            {
                string monthName = TaldetecDateTimeFormatHelper.GetMonthNameShort(month);
                cboStartMonth.Items.Add(monthName);
                cboEndMonth.Items.Add(monthName);
            }
            // The default selection is May to September, so the getter has valid indexes even if
            // the setter never picks months.
            cboStartMonth.SelectedIndex = 4;
            cboEndMonth.SelectedIndex = 8;

            chkNoSummer.CheckedChanged += OnNoSummerCheckedChanged;
            // Called once by hand to set the lists' enabled state, because the event fires only on
            // a later change.
            OnNoSummerCheckedChanged(this, EventArgs.Empty);
        }

        protected override void SetupTranslatedTexts()
        {
            chkNoSummer.Text = MultiLangBase<ml>.ml_string(86, "No summer months");
            lbStartMonth.Text = MultiLangBase<ml>.ml_string(18213, "First summer month");
            lbEndMonth.Text = MultiLangBase<ml>.ml_string(18214, "Last summer month");
        }

        public override void SetDefaultFocus()
        {
            TriggerTimerToSetFocus(chkNoSummer.Checked ? (Control)chkNoSummer : cboStartMonth);
        }

        private void OnNoSummerCheckedChanged(object sender_, EventArgs evArgs_)
        {
            cboStartMonth.Enabled = !chkNoSummer.Checked;
            cboEndMonth.Enabled = !chkNoSummer.Checked;
        }

        private void InitializeComponent()
        {
            chkNoSummer = new CheckBox();
            lbStartMonth = new Label();
            lbEndMonth = new Label();
            cboStartMonth = new ComboBox();
            cboEndMonth = new ComboBox();
            btnOK = new ButtonOk();
            btnCancel = new ButtonCancel();
            SuspendLayout();

            chkNoSummer.AutoSize = true;
            chkNoSummer.Location = new Point(10, 10);

            lbStartMonth.AutoSize = true;
            lbStartMonth.Location = new Point(10, 42);
            cboStartMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            cboStartMonth.Location = new Point(140, 38);
            cboStartMonth.Size = new Size(90, 21);

            lbEndMonth.AutoSize = true;
            lbEndMonth.Location = new Point(10, 72);
            cboEndMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEndMonth.Location = new Point(140, 68);
            cboEndMonth.Size = new Size(90, 21);

            btnOK.Location = new Point(10, 102);
            btnOK.Size = new Size(105, 25);
            btnCancel.Location = new Point(125, 102);
            btnCancel.Size = new Size(105, 25);

            Controls.Add(chkNoSummer);
            Controls.Add(lbStartMonth);
            Controls.Add(cboStartMonth);
            Controls.Add(lbEndMonth);
            Controls.Add(cboEndMonth);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Size = new Size(245, 137);

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
