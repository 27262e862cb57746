// Stand-in for DevExpress (not the real library): event arguments and handlers of
// DevExpress.XtraEditors.Controls.
namespace DevExpress.XtraEditors.Controls {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>An editor button was pressed.</summary>
    public class ButtonPressedEventArgs : EventArgs {
        public ButtonPressedEventArgs(EditorButton button_) {
            Button = button_;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The value is about to be spun up or down; Handled stops the editor's own step.</summary>
    public class SpinEventArgs : EventArgs {
        public SpinEventArgs(bool isSpinUp_) {
            IsSpinUp = isSpinUp_;
        }

        public bool IsSpinUp { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    /// <summary>A value being converted between its edited and its stored form.</summary>
    public class ConvertEditValueEventArgs : EventArgs {
        public ConvertEditValueEventArgs(object value_) {
            Value = value_;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Asks which check state an edit value stands for.</summary>
    public class QueryCheckStateByValueEventArgs : EventArgs {
        public QueryCheckStateByValueEventArgs(object value_) {
            Value = value_;
        }

        public object Value { get; private set; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    /// <summary>The edit value is about to change; Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs {
        public ChangingEventArgs(object oldValue_, object newValue_) {
            OldValue = oldValue_;
            NewValue = newValue_;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>The text shown for a value; handlers may replace DisplayText.</summary>
    public class CustomDisplayTextEventArgs : EventArgs {
        public CustomDisplayTextEventArgs(object value_, string displayText_) {
            Value = value_;
            DisplayText = displayText_;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>The value of a container's editor is being checked before it is stored.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs {
        public BaseContainerValidateEditorEventArgs(object value_) {
            Value = value_;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>An edited value was refused; handlers may replace the error text shown.</summary>
    public class InvalidValueExceptionEventArgs : EventArgs {
        public InvalidValueExceptionEventArgs(string errorText_, Exception exception_, object value_) {
            ErrorText = errorText_;
            Exception = exception_;
            Value = value_;
        }

        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}

namespace DevExpress.XtraEditors.Controls {
    using System;

    /// <summary>How a popup window was closed.</summary>
    public enum PopupCloseMode {
        Normal,
        Cancel,
        Immediate
    }

    public class ClosedEventArgs : EventArgs {
        public ClosedEventArgs(PopupCloseMode closeMode_) {
            CloseMode = closeMode_;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
