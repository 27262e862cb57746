/*
 * A retry button: its Retry result closes a modal dialog with Retry, but it takes neither the
 * accept nor the cancel slot; its caption comes from ml.ml_string(150, "&Retry").
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonRetry : ButtonMultiLang
    {
        public ButtonRetry()
            :
            base()
        {
            InitBtn(DialogResult.Retry, ml.ml_string(150, "&Retry"));
        }
    }
}
