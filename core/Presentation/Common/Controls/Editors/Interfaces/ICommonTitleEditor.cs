/*
 * Labeled editor with a second title label beside the inherited Title; its Value stays the base
 * Windows Forms control.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Common.Controls.Interfaces;
using System.Windows.Forms;
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Controls.Editors.Interfaces
{
    public interface ICommonTitleEditor : IBaseLabelEditor, IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        /// <summary>
        /// Read-only like Title, so the label instance itself cannot be replaced through this
        /// interface.
        /// </summary>
        ICommonLabel Title2 { get; }
        #endregion
    }
}
