/*
 * Edits an AES key held in a DataItemByteArray through a drop-down in a property grid. EditValue
 * gets the editor service, creates an AESEditorUI and calls Start to load the current key.
 * DropDownControl then blocks until the drop-down closes, after which the edited value is read and
 * End clears the UI's references. The shared Dataselect and CloseEditor events close the
 * drop-down, and Dataselect also writes the control's key into the item.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data.Editors.AESKey
{
    public class AESEditor : System.Drawing.Design.UITypeEditor
    {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context_, System.IServiceProvider provider_, object value_)
        {
            // Without a provider, the value is returned unchanged.
            if (provider_ != null)
            {
                IWindowsFormsEditorService svc =
                    provider_.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                // Just in case this ever becomes re-usable check the service is not null
                if (svc == null)
                {
                    return value_;
                }

                // Create the editor control and initialise it
                using (AESEditorUI _editorUI = new AESEditorUI())
                {
                    try
                    {
                        _editorUI.Start(svc, value_);
                        // Blocks until CloseDropDown is called, so Start must run before it.
                        svc.DropDownControl(_editorUI);
                        // This is the same DataItemByteArray instance that was passed in, edited
                        // in place by Dataselect; if the input was some other type, the result is
                        // null.
                        value_ = _editorUI.Value;
                        // Runs after Value is read, because End sets _value to null.
                        _editorUI.End();
                    }
                    catch
                    {
                    }
                }
            }
            return value_;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context_)
        {
            // DropDown style makes the grid host the editor through DropDownControl.
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }


        private class AESEditorUI : Control
        {
            private IWindowsFormsEditorService _editorService;
            DataItemByteArray _value;

            private readonly AESEditorControl _aesEditorControl = new AESEditorControl();

            public AESEditorUI()
            {
                InitializeComponent();
                Size = _aesEditorControl.Size;
            }

            public object Value
            {
                get { return (object)_value; }
            }

            public void End()
            {
                _editorService = null;
                _value = null;
            }

            protected override void Dispose(bool disposing_)
            {
                if (disposing_)
                {
                    // Unsubscribing from the static events keeps them from holding on to this
                    // instance and calling it after disposal.
                    Taldetec.Data.Editors.Events.EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
                    Taldetec.Data.Editors.Events.EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
                }
                base.Dispose(disposing_);
            }

            private void InitializeComponent()
            {
                Taldetec.Data.Editors.Events.EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;
                Taldetec.Data.Editors.Events.EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;

                Controls.Add(_aesEditorControl);
            }

            private void EventHandlerEditorsDataselect(object sender_, EventArgs evArgs_)
            {
                // _value is null when the edited object was not a DataItemByteArray, and then the
                // drop-down stays open.
                if (_value != null)
                {
                    _value.Value = (object)_aesEditorControl.AESKey;
                    _editorService.CloseDropDown();
                }
            }

            private void EventHandlerEditorsCloseEditor(object sender_, EventArgs evArgs_)
            {
                // After End, _editorService is null, so a late event is ignored.
                if (_editorService != null)
                {
                    _editorService.CloseDropDown();
                }
            }

            public void Start(IWindowsFormsEditorService edSvc_, object valueIn_)
            {
                _editorService = edSvc_;
                // Get a reference to the value to be edited
                _value = valueIn_ as DataItemByteArray;

                if (_value != null)
                {
                    // Show the current key
                    byte[] aeskey = _value.ItemValue;
                    _aesEditorControl.AESKey = aeskey;
                }
            }
        }
    }
}
