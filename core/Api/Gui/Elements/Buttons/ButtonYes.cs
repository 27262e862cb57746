/*
 * A Yes button whose DialogResult.Yes lets it claim the form's accept slot; its caption comes from
 * CommonTexts.Yes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonYes : ButtonMultiLang
    {
        public ButtonYes()
            :
            base()
        {
            InitBtn(DialogResult.Yes, CommonTexts.Yes);
        }
    }
}
