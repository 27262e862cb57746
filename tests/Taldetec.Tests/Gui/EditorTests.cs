namespace Taldetec.Tests.Gui
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Gui.Elements.Buttons;
    using Taldetec.Data;
    using Taldetec.Data.Editors.CutOffDate;
    using Taldetec.Data.Editors.LeakageDetection;
    using Xunit;

    /// <summary>
    /// A drop-down editor of the property grid takes the value entered in its control into its
    /// data item when OK is clicked: the leakage detection editor on an integer data item.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Stands in for the property grid: "drops down" the editor control by entering a value
        /// the way a user does (switch the detection on, 48 hours, OK).
        /// </summary>
        private sealed class UserAtTheDropDown : IServiceProvider, IWindowsFormsEditorService
        {
            public bool WasClosed { get; private set; }

            /// <summary> Takes what the drop-down shows: OK only. </summary>
            public bool OnlyClicksOk { get; set; }

            public object GetService(Type serviceType_)
            {
                return serviceType_ == typeof(IWindowsFormsEditorService) ? this : null;
            }

            public void DropDownControl(Control control_)
            {
                if (!OnlyClicksOk)
                {
                    Find<CheckBox>(control_).Checked = false;
                    Find<NumericUpDown>(control_).Value = 48;
                }

                ButtonOk ok = Find<ButtonOk>(control_);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(ok, new object[] { EventArgs.Empty });
            }

            public void CloseDropDown()
            {
                WasClosed = true;
            }

            public DialogResult ShowDialog(Form dialog_)
            {
                throw new NotSupportedException();
            }

            private static T Find<T>(Control parent_) where T : Control
            {
                foreach (Control child in parent_.Controls)
                {
                    var found = child as T ?? Find<T>(child);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }

        [Fact]
        public void The_leakage_detection_editor_takes_the_entered_hours_into_its_data_item()
        {
            var item = new DataItemWalkbyDelayDaysR(null, 0, true, null);
            var user = new UserAtTheDropDown();

            object result = new LeakageDetectionEditor().EditValue(null, user, item);

            Assert.Same(item, result);
            Assert.Equal(48, item.ItemValue);
            Assert.True(user.WasClosed);
        }

        /// <summary>
        /// A next due date as the water meter's: the due date cannot be switched off.
        /// </summary>
        private sealed class DueDateThatCannotBeSwitchedOff : DataItemActualCutoffDateWithEditor
        {
            public DueDateThatCannotBeSwitchedOff(TaldetecDateTime value_)
                : base(null, EDataItem.CutoffDate, value_, true, null)
            {
                IsCutoffVisible = false;
                IsCutoffDisablingAllowed = false;
            }
        }

        [Fact]
        public void The_cut_off_date_editor_offers_the_first_due_date_for_a_meter_without_one()
        {
            // the meter's type G date 0: no due date set
            var notSet = new TaldetecDateTime(1, 1, 1);
            notSet.SetSpecialValue();
            var item = new DueDateThatCannotBeSwitchedOff(notSet);

            new CutOffDateEditor().EditValue(null, new UserAtTheDropDown { OnlyClicksOk = true }, item);

            Assert.False(item.ItemValue.IsSpecialValue);
            Assert.Equal(31, item.ItemValue.Day);
            Assert.Equal(1, item.ItemValue.Month);
        }
    }
}
