/*
 * Button contract with writable text, styling and enabled state, plus an integer help jump address
 * and a way to trigger a click from code.
 */
using Taldetec.Api;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Controls.Interfaces
{
    public interface INavigationButton : IPropertyTextWR, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        int HelpJumpAddress { get; set; }
        #endregion

        #region Methods
        void PerformClick();
        #endregion
    }
}
