/*
 * Labeled editor whose value is plain text.
 */
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.Editors.Interfaces
{
    public interface ICommonLabelEditor : IBaseLabelEditor, IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        /// <summary>
        /// Hides the base Control-typed Value: callers holding ICommonLabelEditor get and set a
        /// string, while those holding IBaseLabelEditor still see the control.
        /// </summary>
        new string Value { get; set; }
        #endregion
    }
}
