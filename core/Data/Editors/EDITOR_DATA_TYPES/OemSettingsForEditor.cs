using System.Windows.Forms;
using Taldetec.Api.Oem;

namespace Taldetec.Data.Editors.EDITOR_DATA_TYPES
{
    /// <summary>
    /// Gives the drop-down editors the OEM colours and font: the standard text colours on the
    /// base fill, buttons the footer colours.
    /// </summary>
    internal static class OemSettingsForEditor
    {
        #region methods

        public static void SetOemSettings(Control control_)
        {
            if (control_ == null)
                return;

            if (control_ is ButtonBase)
                OemSettings.SetTextFooter(control_);
            else
                OemSettings.SetTextStandard(control_);
        }

        public static void SetOemSettings(Control.ControlCollection controls_)
        {
            if (controls_ == null)
                return;

            foreach (Control control in controls_)
            {
                SetOemSettings(control);
                SetOemSettings(control.Controls);
            }
        }

        #endregion
    }
}
