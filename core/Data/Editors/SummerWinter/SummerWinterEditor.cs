/*
 * Supplies a drop-down editor that lets a property grid change a DataItemInteger through a
 * SummerWinterEditorControl. EditValue gets the editor service, wraps the control in a private
 * host, and calls Start, DropDownControl and End in that order. Start copies the item's number
 * into the control. While the drop-down is open, the shared static events on EventHandlerEditors
 * close it: Dataselect first writes the control's SummerValueRange back into the same item, while
 * CloseEditor only closes. The host subscribes to those events when it is built and unsubscribes
 * when it is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.SummerWinter {
    public class SummerWinterEditor : UITypeEditor {
        public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_) {
            if (provider_ != null) {
                var edSvc = (IWindowsFormsEditorService) provider_.GetService(typeof(IWindowsFormsEditorService));

                // Without the service no drop-down can be shown, so the incoming value is returned
                // unchanged.
                if (edSvc == null) {
                    return value_;
                }

                // The using block disposes the host, which removes its handlers from the static
                // events so the instance stops reacting to later events.
                using (var ui = new WinterSummerUI()) {
                    try {
                        ui.Start(edSvc, value_);
                        // Returns once the drop-down is closed, either by an event handler or by
                        // the grid itself.
                        edSvc.DropDownControl(ui);
                        // Value is the item that was passed in, edited in place, or null when the
                        // input was not a DataItemInteger, and that null is returned.
                        value_ = ui.Value;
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

        private class WinterSummerUI : Control {
            private readonly SummerWinterEditorControl _summerwinterEditorControl = new SummerWinterEditorControl();
            private IWindowsFormsEditorService _editorService;
            /// <summary>
            /// Set only by Start. While it is null, Dataselect does nothing.
            /// </summary>
            private DataItemInteger _value;

            public WinterSummerUI() {
                InitializeComponent();

                Size = _summerwinterEditorControl.Size;
            }

            public object Value {
                get { return _value; }
            }

            /// <summary>
            /// Clears the references to the service and the item before the host is disposed.
            /// </summary>
            public void End() {
                _editorService = null;
                _value = null;
            }

            protected override void Dispose(bool disposing_) {
                if (disposing_) {
                    EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
                    EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
                }

                base.Dispose(disposing_);
            }

            /// <summary>
            /// Handlers are added here to the shared events and removed again when the instance
            /// is disposed.
            /// </summary>
            private void InitializeComponent() {
                EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;
                EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;

                Controls.Add(_summerwinterEditorControl);
            }

            private void EventHandlerEditorsCloseEditor(object sender_, EventArgs evArgs_) {
                if (_editorService != null) {
                    _editorService.CloseDropDown();
                }
            }

            private void EventHandlerEditorsDataselect(object sender_, EventArgs evArgs_) {
                if (_value != null) {
                    _value.Value = _summerwinterEditorControl.SummerValueRange;
                    // _value is non-null here, so Start has already run and set the editor
                    // service.
                    _editorService.CloseDropDown();
                }
            }

            public void Start(IWindowsFormsEditorService edSvc_, object valueIn_) {
                _editorService = edSvc_;
                _value = valueIn_ as DataItemInteger;

                if (_value != null) {
                    _summerwinterEditorControl.SummerValueRange = (int) _value.Value;
                }
            }
        }
    }
}
