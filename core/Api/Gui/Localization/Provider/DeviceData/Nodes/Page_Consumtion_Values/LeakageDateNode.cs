/*
 * Gives the label for when a leakage began, read via ml_string with id 136 and its English text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values
{
    public class LeakageDateNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Explicit, so this is reachable only through an IPropertyText reference.
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                return ml.ml_string(136, "Leakage present since");
            }
        }

        #endregion
    }
}
