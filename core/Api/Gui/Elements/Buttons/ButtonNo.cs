/*
 * A No button whose DialogResult.No makes it eligible as the form's cancel button; its caption
 * comes from CommonTexts.No.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonNo : ButtonMultiLang
    {
        public ButtonNo()
            :
            base()
        {
            InitBtn(DialogResult.No, CommonTexts.No);
        }
    }
}
