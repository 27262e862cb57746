/*
 * The check box and the hour counter together hold one integer, where 0 means off. SetThreshold
 * spreads a value onto them and GetThreshold reads it back. Any change to either control calls
 * UpdateDisplay, which disables the counter while off and shows the converter's text for the
 * current value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data.Editors.LeakageDetection
{
    /// <summary>
    /// Drop-down for the leakage detection: off, or the number of hours of continuous flow after
    /// which a leakage is reported.
    /// </summary>
    internal sealed class LeakageDetectionControl : EditorControlBase
    {
        #region fields

        private CheckBox chkOff;
        private Label lbThreshold;
        private NumericUpDown nudThreshold;
        private Label lbDisplay;
        private ButtonOk btnOK;
        private ButtonCancel btnCancel;

        #endregion

        #region methods

        public LeakageDetectionControl()
        {
            InitializeComponent();
            InitInstance(btnOK, btnCancel);

            chkOff.CheckedChanged += OnInputChanged;
            nudThreshold.ValueChanged += OnInputChanged;
        }

        /// <summary>
        /// 0 switches the detection off; any other value is the threshold in hours.
        /// </summary>
        public void SetThreshold(int hours_)
        {
            // Zero or a negative value means off. The counter then keeps its previous hours, which
            // come back if off is unchecked.
            chkOff.Checked = hours_ <= 0;
            if (hours_ > 0)
                nudThreshold.Value = Math.Min(hours_, (int)nudThreshold.Maximum);
            UpdateDisplay();
        }

        public int GetThreshold()
        {
            return chkOff.Checked ? 0 : (int)nudThreshold.Value;
        }

        protected override void SetupTranslatedTexts()
        {
            chkOff.Text = MultiLangBase<ml>.ml_string(551, "off");
            lbThreshold.Text = MultiLangBase<ml>.ml_string(18212, "Hours");
        }

        public override void SetDefaultFocus()
        {
            // Focus goes to the control that can be changed: the check box while off, otherwise
            // the counter.
            TriggerTimerToSetFocus(chkOff.Checked ? (Control)chkOff : nudThreshold);
        }

        private void OnInputChanged(object sender_, EventArgs evArgs_)
        {
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            nudThreshold.Enabled = !chkOff.Checked;
            // This reads through GetThreshold, so the text always matches what the caller would
            // receive.
            lbDisplay.Text = LeakageDetectionConverter.BuildStringFromHours(GetThreshold());
        }

        private void InitializeComponent()
        {
            chkOff = new CheckBox();
            lbThreshold = new Label();
            nudThreshold = new NumericUpDown();
            lbDisplay = new Label();
            btnOK = new ButtonOk();
            btnCancel = new ButtonCancel();
            SuspendLayout();

            chkOff.AutoSize = true;
            chkOff.Location = new Point(10, 10);
            chkOff.Text = "off";

            nudThreshold.Location = new Point(10, 38);
            nudThreshold.Size = new Size(80, 21);
            nudThreshold.Minimum = 1;
            nudThreshold.Maximum = 9999;
            nudThreshold.Value = 24;

            lbThreshold.AutoSize = true;
            lbThreshold.Location = new Point(96, 42);
            lbThreshold.Text = "Hours";

            lbDisplay.AutoSize = true;
            lbDisplay.Location = new Point(10, 68);

            btnOK.Location = new Point(10, 92);
            btnOK.Size = new Size(105, 25);
            btnCancel.Location = new Point(125, 92);
            btnCancel.Size = new Size(105, 25);

            Controls.Add(chkOff);
            Controls.Add(nudThreshold);
            Controls.Add(lbThreshold);
            Controls.Add(lbDisplay);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Size = new Size(245, 127);

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
