/*
 * Button set up through InitBtn with DialogResult.Abort and its caption from MultiLang.ml_string,
 * which is given "&Abort".
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    using MultiLang = Taldetec.Api.MultiLang.MultiLangBase<ml>;
    /// <summary>
    /// Localized "Abort" button.
    /// </summary>
    [DesignerCategory("Code")]
    public class ButtonAbort : ButtonMultiLang
    {
        public ButtonAbort()
        {
            InitBtn(
                dialogResult: DialogResult.Abort,
                text: MultiLang.ml_string(130, "&Abort"));
        }
    }
}
