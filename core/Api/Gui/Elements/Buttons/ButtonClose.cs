/*
 * Button set up through InitBtn with DialogResult.None, taking its caption from the shared
 * CommonTexts.Close entry instead of an ml_string call.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    /// <summary>
    /// Localized "Close" button.
    /// </summary>
    [DesignerCategory("Code")]
    public class ButtonClose : ButtonMultiLang
    {
        public ButtonClose() : base()
        {
            InitBtn(
                dialogResult: DialogResult.None,
                text: MultiLang.CommonTexts.Close);
        }
    }
}
