/*
 * An OK button that claims its form's empty accept slot; its caption comes from ml.ml_string(147,
 * "&OK").
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonOk : ButtonMultiLang
    {
        public ButtonOk()
            :
            base()
        {
            InitBtn(DialogResult.OK, ml.ml_string(147, "&OK"));
        }
    }
}
