/*
 * Button set up through InitBtn with DialogResult.Ignore and its caption from MultiLang.ml_string,
 * which is given "&Ignore".
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    using MultiLang = Taldetec.Api.MultiLang.MultiLangBase<ml>;

    /// <summary>
    /// Localized "Ignore" button.
    /// </summary>
    [DesignerCategory("Code")]
    public class ButtonIgnore : ButtonMultiLang
    {
        public ButtonIgnore()
        {
            InitBtn(
                dialogResult: DialogResult.Ignore,
                text: MultiLang.ml_string(146, "&Ignore"));
        }
    }
}
