/*
 * A save button with DialogResult.None, so it sets no dialog result and takes neither form slot;
 * its caption comes from ml.ml_string(1002, "&Save").
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonSave : ButtonMultiLang
    {
        public ButtonSave()
            :
            base()
        {
            InitBtn(DialogResult.None, ml.ml_string(1002, "&Save"));
        }
    }
}
