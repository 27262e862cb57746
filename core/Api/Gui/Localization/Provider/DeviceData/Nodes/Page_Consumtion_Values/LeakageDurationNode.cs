/*
 * Gives the label for how long a leakage has lasted, read via ml_string with id 137 and its
 * English text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values
{
    public class LeakageDurationNode : IPropertyText
    {
        #region IPropertyText Members

        string IPropertyText.Text
        {
            get
            {
                // The lookup runs on every read, since nothing here is cached.
                return ml.ml_string(137, "Duration of leakage");
            }
        }

        #endregion
    }
}
