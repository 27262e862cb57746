// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.BaseSpinEdit and SpinEdit,
// a number editor with up/down buttons.
namespace DevExpress.XtraEditors {
    using System;
    using System.Globalization;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    /// <summary>A button editor whose SpinUp/SpinDown buttons spin the value.</summary>
    public class BaseSpinEdit : ButtonEdit {
        #region properties
        public override string EditorTypeName { get { return "BaseSpinEdit"; } }
        #endregion

        #region methods
        protected override void OnClickButton(EditorButton button_) {
            base.OnClickButton(button_);
            if (button_.Kind == ButtonPredefines.SpinUp || button_.Kind == ButtonPredefines.SpinDown) {
                DoSpin(button_.Kind == ButtonPredefines.SpinUp);
            }
        }
        #endregion
    }

    public class SpinEdit : BaseSpinEdit {
        #region properties
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        /// <summary>The edit value as a number; 0 when it is none.</summary>
        public decimal Value {
            get {
                try {
                    return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
                } catch (Exception) {
                    return 0m;
                }
            }
            set { EditValue = Properties.CheckValue(value); }
        }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemSpinEdit();
        }

        /// <summary>Typed text becomes a number; text that is no number stays text.</summary>
        protected override object ExtractParsedValue(ConvertEditValueEventArgs evArgs_) {
            var text = evArgs_.Value as string;
            decimal number;
            if (!evArgs_.Handled && text != null && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) {
                return number;
            }
            return base.ExtractParsedValue(evArgs_);
        }

        /// <summary>Steps the value by Increment within the limits.</summary>
        protected override void DoSpinStep(bool isUp_) {
            decimal value = Properties.CheckValue(Value + (isUp_ ? Properties.Increment : -Properties.Increment));
            if (value != Value || EditValue == null) {
                SetEditValueFromUser(value);
                UpdateDisplay();
            }
        }
        #endregion
    }
}
