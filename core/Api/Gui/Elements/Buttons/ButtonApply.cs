/*
 * Button set up through InitBtn with DialogResult.None rather than a closing result, and its
 * caption from MultiLang.ml_string, which is given "&Apply".
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    using MultiLang = Taldetec.Api.MultiLang.MultiLangBase<ml>;
    /// <summary>
    /// Localized "Apply" button.
    /// </summary>
    [DesignerCategory("Code")]
    public class ButtonApply : ButtonMultiLang
    {
        public ButtonApply()
        {
            InitBtn(
                dialogResult: DialogResult.None,
                text: MultiLang.ml_string(1009, "&Apply"));
        }
    }
}
