using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Controls.Interfaces
{
    /// <summary>
    /// Button of a device mask that runs its command when clicked; ActionKeycode is the function
    /// key that clicks it.
    /// </summary>
    public interface ICommonButton : IPropertyTextWR, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        ICommonCommand Command { get; set; }

        Keys ActionKeycode { get; set; }
        #endregion
    }
}
