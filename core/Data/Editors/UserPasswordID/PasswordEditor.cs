/*
 * Supplies a drop-down editor that edits a user id item together with the user password item found
 * in the same item collection. EditValue hands the incoming value to a private host through Start,
 * which fills an EnterPasswordControl with the id and, if present, the password, then shows it
 * with DropDownControl. The drop-down closes when the shared static Dataselect or CloseEditor
 * events fire. Dataselect first copies DevName and DevPassword back into both items. After
 * closing, EditValue forces the two items' Checked flags to match, returns the id item, and calls
 * End to drop the host's references.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.UserPasswordID {
    public class PasswordEditor : UITypeEditor {
        public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_) {
            if (provider_ != null) {
                var edSvc = provider_.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (edSvc == null) {
                    return value_;
                }

                using (var ui = new EnterPasswordUI()) {
                    try {
                        ui.Start(edSvc, value_);
                        edSvc.DropDownControl(ui);

                        // If either flag is set, the other is set as well, so the id and password
                        // are always marked together. If either item is null here, the resulting
                        // exception is caught below and the original value is returned.
                        if (ui.DataItemUserId.Checked && ui.DataItemUserPassword.Checked == false) {
                            ui.DataItemUserPassword.Checked = true;
                        }

                        if (ui.DataItemUserPassword.Checked && ui.DataItemUserId.Checked == false) {
                            ui.DataItemUserId.Checked = true;
                        }

                        // The edited id item is returned. The password item is reached through its
                        // collection and has no return path of its own.
                        value_ = ui.DataItemUserId;

                        ui.End();
                    }
                    catch {
                    }
                }
            }

            return value_;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_) {
            return UITypeEditorEditStyle.DropDown;
        }

        private class EnterPasswordUI : Control {
            private readonly EnterPasswordControl _enterPasswordControl;
            private IWindowsFormsEditorService _editorService;

            public DataItemUserIdBase DataItemUserId { get; private set; }
            public DataItemUserPasswordBase DataItemUserPassword { get; private set; }

            public EnterPasswordUI() {
                _enterPasswordControl = new EnterPasswordControl();

                InitializeComponent();

                Size = _enterPasswordControl.Size;
            }

            public void End() {
                _editorService = null;
                DataItemUserId = null;
                DataItemUserPassword = null;
            }

            protected override void Dispose(bool disposing_) {
                if (disposing_) {
                    EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
                    EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
                }

                base.Dispose(disposing_);
            }

            /// <summary>
            /// Each handler is removed before it is added, so it is registered at most once per
            /// instance.
            /// </summary>
            private void InitializeComponent() {
                EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
                EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;
                EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
                EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;

                Controls.Add(_enterPasswordControl);
            }

            private void EventHandlerEditorsCloseEditor(object sender_, EventArgs evArgs_) {
                if (_editorService != null) {
                    _editorService.CloseDropDown();
                }
            }

            private void EventHandlerEditorsDataselect(object sender_, EventArgs evArgs_) {
                // Both items must have been found by Start. If the collection had no password
                // item, selecting data writes nothing and leaves the drop-down open.
                if (DataItemUserId == null || DataItemUserPassword == null) {
                    return;
                }

                DataItemUserId.Value = _enterPasswordControl.DevName;
                DataItemUserPassword.Value = _enterPasswordControl.DevPassword;

                _editorService.CloseDropDown();
            }

            public void Start(IWindowsFormsEditorService edSvc_, object valueIn_) {
                _editorService = edSvc_;
                DataItemUserId = valueIn_ as DataItemUserIdBase;

                if (DataItemUserId != null) {
                    _enterPasswordControl.DevName = (int) DataItemUserId.Value;

                    // The password item is looked up in the id item's collection by its EDataItem
                    // key. A missing or differently typed entry leaves DataItemUserPassword null.
                    var userPassword = DataItemUserId.ItemCollection.Find(EDataItem.UserPassword) as DataItemUserPasswordBase;

                    if (userPassword != null) {
                        DataItemUserPassword = userPassword;
                        _enterPasswordControl.DevPassword = userPassword.ItemValue;
                    }

                    // Focus is set only when the input was a DataItemUserIdBase.
                    _enterPasswordControl.SetDefaultFocus();
                }
            }
        }
    }
}
