/*
 * Gives the heading for the leakage group, read via ml_string with id 135 and its English text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values
{
    public class LeakageGroupTitleNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Explicit, like the sibling nodes, so Text is exposed only through IPropertyText.
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                return ml.ml_string(135, "Leakage");
            }
        }

        #endregion
    }
}
