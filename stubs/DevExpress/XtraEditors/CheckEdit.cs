// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.CheckEdit, a check box
// whose edit value is ValueChecked / ValueUnchecked of its Properties.
namespace DevExpress.XtraEditors {
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class CheckEdit : BaseEdit {
        #region fields
        private readonly CheckBox _checkBox;
        #endregion

        #region constructors
        public CheckEdit() {
            _checkBox = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false, ThreeState = true };
            _checkBox.Click += (sender_, evArgs_) => Toggle();
            _checkBox.KeyDown += (sender_, evArgs_) => OnKeyDown(evArgs_);
            _checkBox.KeyUp += (sender_, evArgs_) => OnKeyUp(evArgs_);
            Controls.Add(_checkBox);
            EditValue = Properties.ValueUnchecked;
            OnPropertiesChanged();
        }
        #endregion

        #region events
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue {
            add { Properties.QueryCheckStateByValue += value; }
            remove { Properties.QueryCheckStateByValue -= value; }
        }
        #endregion

        #region properties
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public CheckState CheckState {
            get { return Properties.GetCheckState(this, EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        public bool Checked {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>The caption beside the box.</summary>
        public override string Text {
            get { return _checkBox != null ? Properties.Caption : base.Text; }
            set {
                if (_checkBox == null) {
                    base.Text = value;
                } else {
                    Properties.Caption = value;
                }
            }
        }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemCheckEdit();
        }

        /// <summary>Checks an unchecked box and unchecks a checked one, as the user does.</summary>
        public void Toggle() {
            if (Properties.ReadOnly || !Enabled) {
                return;
            }
            // This stub only switches between checked and unchecked, so an indeterminate box
            // becomes checked. The real CheckEdit, when it is set to allow three states, also
            // steps into the indeterminate state on a click.
            CheckState next = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            SetEditValueFromUser(Properties.GetValueByState(next));
            UpdateDisplay();
        }

        protected override void UpdateDisplay() {
            if (_checkBox == null) {
                return;
            }
            _checkBox.CheckState = CheckState;
        }

        protected override void OnPropertiesChanged() {
            if (_checkBox == null) {
                return;
            }
            _checkBox.Text = Properties.Caption;
            base.OnPropertiesChanged();
        }
        #endregion
    }
}
