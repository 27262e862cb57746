/*
 * Overwrites a form's non-public closeReason field by reflection, so a caller can set or clear the
 * reason the form reports when it closes; ResetCloseReason sets it to None.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Extensions
{
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public static class FormExtensions
    {
        public static void SetCloseReason(this Form form_, CloseReason reason_)
        {
            // A null or disposed form, or a field that can't be found, makes the call a silent
            // no-op.
            if (form_ == null || form_.IsDisposed)
            {
                return;
            }

            var prop = typeof(Form).GetField("closeReason", BindingFlags.Instance | BindingFlags.NonPublic);
            if (prop != null)
            {
                prop.SetValue(form_, reason_);
            }
        }

        public static void ResetCloseReason(this Form form_)
        {
            SetCloseReason(form_, CloseReason.None);
        }
    }
}
