/*
 * Holds two integers in numeric boxes, exposed as DevName and DevPassword. Both setters pass
 * through Clamp, so any int the caller supplies is fitted to the box's range instead of being
 * rejected.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data.Editors.UserPasswordID
{
    /// <summary>
    /// Drop-down for the device user: user id and password, both numbers.
    /// </summary>
    internal sealed class EnterPasswordControl : EditorControlBase
    {
        #region fields

        private Label lbDevName;
        private Label lbDevPassword;
        private NumericUpDown nudDevName;
        private NumericUpDown nudDevPassword;
        private ButtonOk btnOK;
        private ButtonCancel btnCancel;

        #endregion

        #region properties

        public int DevName
        {
            get { return (int)nudDevName.Value; }
            // Setting Value outside Minimum to Maximum would throw, which is why the value is
            // clamped first.
            set { nudDevName.Value = Clamp(value, nudDevName); }
        }

        public int DevPassword
        {
            get { return (int)nudDevPassword.Value; }
            set { nudDevPassword.Value = Clamp(value, nudDevPassword); }
        }

        #endregion

        #region methods

        public EnterPasswordControl()
        {
            InitializeComponent();
            InitInstance(btnOK, btnCancel);
        }

        protected override void SetupTranslatedTexts()
        {
            lbDevName.Text = MultiLangBase<ml>.ml_string(18210, "User");
            lbDevPassword.Text = MultiLangBase<ml>.ml_string(18211, "Password");
        }

        public override void SetDefaultFocus()
        {
            TriggerTimerToSetFocus(nudDevName);
        }

        private static decimal Clamp(int value_, NumericUpDown box_)
        {
            // Works in decimal so the value can be compared with the box limits. With the default
            // minimum 0 and the maximum int.MaxValue, only negatives change; for example, -5
            // becomes 0.
            decimal value = value_;
            if (value < box_.Minimum)
                value = box_.Minimum;
            if (value > box_.Maximum)
                value = box_.Maximum;
            return value;
        }

        private void InitializeComponent()
        {
            lbDevName = new Label();
            lbDevPassword = new Label();
            nudDevName = new NumericUpDown();
            nudDevPassword = new NumericUpDown();
            btnOK = new ButtonOk();
            btnCancel = new ButtonCancel();
            SuspendLayout();

            lbDevName.AutoSize = true;
            lbDevName.Location = new Point(10, 14);
            lbDevName.Text = "User";

            nudDevName.Location = new Point(110, 10);
            nudDevName.Size = new Size(120, 21);
            nudDevName.Maximum = int.MaxValue;

            lbDevPassword.AutoSize = true;
            lbDevPassword.Location = new Point(10, 44);
            lbDevPassword.Text = "Password";

            nudDevPassword.Location = new Point(110, 40);
            nudDevPassword.Size = new Size(120, 21);
            nudDevPassword.Maximum = int.MaxValue;

            btnOK.Location = new Point(10, 75);
            btnOK.Size = new Size(105, 25);
            btnCancel.Location = new Point(125, 75);
            btnCancel.Size = new Size(105, 25);

            Controls.Add(lbDevName);
            Controls.Add(nudDevName);
            Controls.Add(lbDevPassword);
            Controls.Add(nudDevPassword);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Size = new Size(245, 110);

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
