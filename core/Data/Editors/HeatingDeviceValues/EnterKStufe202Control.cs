/*
 * Lets the user enter Kq and Kc, derives the K step with KStufe202.CalculateKStufe and checks each
 * input and the result through ValidatingKStufe202. Every text change and every IsInputValid call
 * runs Recalculate, which updates the shown step, the error label and the OK button together, so
 * OK is enabled only while the last check passed. Setting KStufe202 works the other way: it
 * derives Kq for Kc 1 and then recalculates.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data.Editors.HeatingDeviceValues
{
    /// <summary>
    /// Drop-down for the K step of a 202 heat cost allocator: it is computed from the radiator's
    /// Kq and the coupling factor Kc (KStufe202), checked against the limits (up to 255, or 999
    /// for a dual sensor device) and taken with OK only when valid.
    /// </summary>
    internal sealed class EnterKStufe202Control : EditorControlBase
    {
        #region fields

        /// <summary>
        /// Coupling factor used when a K step is set directly; it is written to the Kc box with
        /// three decimals.
        /// </summary>
        private const float DefaultKc = 1.0f;

        private Label lbKq;
        private Label lbKc;
        private Label lbKStufe;
        private TextBox tbKq;
        private TextBox tbKc;
        private Label lbKStufeValue;
        private Label lbError;
        private ButtonOk btnOK;
        private ButtonCancel btnCancel;

        /// <summary>
        /// Starts as true, so the dual-sensor limit is checked until SetIsDualSensor says
        /// otherwise.
        /// </summary>
        private bool _isDualSensor = true;
        /// <summary>
        /// Holds the last K step that passed every check; a failing recalculation leaves it
        /// unchanged.
        /// </summary>
        private int _kStufe;

        #endregion

        #region properties

        /// <summary>
        /// The K step. Setting it fills Kq for the standard coupling factor 1.
        /// </summary>
        public int KStufe202
        {
            get { return _kStufe; }
            set
            {
                _kStufe = value;
                // Each text assignment fires OnInputChanged. After these lines the stored step may
                // therefore be replaced by the one recomputed from the Kq text rounded to two
                // decimals, if that step passes.
                tbKc.Text = DefaultKc.ToString("0.000", CultureInfo.CurrentCulture);
                tbKq.Text = Editors.HeatingDeviceValues.KStufe202.CalculateKq(value, DefaultKc).ToString("0.00", CultureInfo.CurrentCulture);
                // This explicit call also covers the case where neither text changed and no event
                // fired.
                Recalculate();
            }
        }

        #endregion

        #region methods

        public EnterKStufe202Control()
        {
            InitializeComponent();
            InitInstance(btnOK, btnCancel);

            // Typing in either box recalculates at once, keeping the error label and the OK button
            // current.
            tbKq.TextChanged += OnInputChanged;
            tbKc.TextChanged += OnInputChanged;
        }

        public void SetIsDualSensor(bool isDualSensor_)
        {
            // The sensor type changes the upper limit, so the current input is checked again.
            _isDualSensor = isDualSensor_;
            Recalculate();
        }

        protected override void SetupTranslatedTexts()
        {
            lbKq.Text = MultiLangBase<ml>.ml_string(18215, "Kq");
            lbKc.Text = MultiLangBase<ml>.ml_string(18216, "Kc");
            lbKStufe.Text = MultiLangBase<ml>.ml_string(18217, "K step");
        }

        public override void SetDefaultFocus()
        {
            TriggerTimerToSetFocus(tbKq);
        }

        protected override bool IsInputValid()
        {
            // Acceptance reuses Recalculate, so the same check that enables OK decides here.
            return Recalculate();
        }

        private void OnInputChanged(object sender_, EventArgs evArgs_)
        {
            Recalculate();
        }

        /// <summary>
        /// Computes the K step from the entered Kq and Kc and shows it, or the first check that
        /// fails.
        /// </summary>
        private bool Recalculate()
        {
            float kq, kc;
            var error = ValidatingKStufe202.EValidationError.ValueOK;

            // A text that does not parse is reported as too small, which GetErrorText shows as out
            // of range.
            if (!float.TryParse(tbKq.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out kq))
                error = ValidatingKStufe202.EValidationError.KqValueToSmall;
            else if (!float.TryParse(tbKc.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out kc))
                error = ValidatingKStufe202.EValidationError.KcValueToSmall;
            else
            {
                // The checks stop at the first failure: Kq range, then Kc range, then the computed
                // step against the sensor's limit.
                error = ValidatingKStufe202.ValidatingKqValue(kq);
                if (error == ValidatingKStufe202.EValidationError.ValueOK)
                    error = ValidatingKStufe202.ValidatingKcValue(kc);
                if (error == ValidatingKStufe202.EValidationError.ValueOK)
                {
                    int kStufe = Editors.HeatingDeviceValues.KStufe202.CalculateKStufe(kq, kc);
                    error = ValidatingKStufe202.ValidatingKStufe(kStufe, _isDualSensor);
                    if (error == ValidatingKStufe202.EValidationError.ValueOK)
                        _kStufe = kStufe;
                    // The computed step is shown even when it fails the limit check. When parsing
                    // or a range check fails, this label keeps its previous text.
                    lbKStufeValue.Text = kStufe.ToString(CultureInfo.CurrentCulture);
                }
            }

            bool isValid = error == ValidatingKStufe202.EValidationError.ValueOK;
            lbError.Text = isValid ? string.Empty : GetErrorText(error);
            btnOK.Enabled = isValid;
            return isValid;
        }

        private static string GetErrorText(ValidatingKStufe202.EValidationError error_)
        {
            switch (error_)
            {
                case ValidatingKStufe202.EValidationError.KqValueToSmall:
                case ValidatingKStufe202.EValidationError.KqValueToBig:
                    return MultiLangBase<ml>.ml_string(18218, "Kq is out of range");
                case ValidatingKStufe202.EValidationError.KcValueToSmall:
                case ValidatingKStufe202.EValidationError.KcValueToBig:
                    return MultiLangBase<ml>.ml_string(18219, "Kc is out of range");
                // Any other code, such as one returned by the step check, gets the generic
                // weighting factor text.
                default:
                    return MultiLangBase<ml>.ml_string(10010, "Weighting Factor K20x is out of range");
            }
        }

        private void InitializeComponent()
        {
            lbKq = new Label();
            lbKc = new Label();
            lbKStufe = new Label();
            tbKq = new TextBox();
            tbKc = new TextBox();
            lbKStufeValue = new Label();
            lbError = new Label();
            btnOK = new ButtonOk();
            btnCancel = new ButtonCancel();
            SuspendLayout();

            lbKq.AutoSize = true;
            lbKq.Location = new Point(10, 14);
            tbKq.Location = new Point(110, 10);
            tbKq.Size = new Size(120, 21);

            lbKc.AutoSize = true;
            lbKc.Location = new Point(10, 44);
            tbKc.Location = new Point(110, 40);
            tbKc.Size = new Size(120, 21);

            lbKStufe.AutoSize = true;
            lbKStufe.Location = new Point(10, 72);
            lbKStufeValue.AutoSize = true;
            lbKStufeValue.Location = new Point(110, 72);

            lbError.AutoSize = true;
            lbError.ForeColor = Color.Red;
            lbError.Location = new Point(10, 94);

            btnOK.Location = new Point(10, 116);
            btnOK.Size = new Size(105, 25);
            btnCancel.Location = new Point(125, 116);
            btnCancel.Size = new Size(105, 25);

            Controls.Add(lbKq);
            Controls.Add(tbKq);
            Controls.Add(lbKc);
            Controls.Add(tbKc);
            Controls.Add(lbKStufe);
            Controls.Add(lbKStufeValue);
            Controls.Add(lbError);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Size = new Size(245, 151);

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
