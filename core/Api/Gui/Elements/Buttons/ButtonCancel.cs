/*
 * Button set up through InitBtn with DialogResult.Cancel and its caption from MultiLang.ml_string,
 * which is given "&Cancel", after the base constructor runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    using MultiLang = Taldetec.Api.MultiLang.MultiLangBase<ml>;
    /// <summary>
    /// Localized "Cancel" button.
    /// </summary>
    [DesignerCategory("Code")]
    public class ButtonCancel : ButtonMultiLang
    {
        public ButtonCancel() : base()
        {
            InitBtn(
                dialogResult: DialogResult.Cancel,
                text: MultiLang.ml_string(144, "&Cancel"));
        }
    }
}
