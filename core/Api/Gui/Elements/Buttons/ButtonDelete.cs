/*
 * A delete button with result OK, so it can become its form's accept button; its caption comes
 * from ml.ml_string(1010, "&Delete").
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonDelete : ButtonMultiLang
    {
        public ButtonDelete()
            :
            base()
        {
            InitBtn(DialogResult.OK, ml.ml_string(1010, "&Delete"));
        }
    }
}
