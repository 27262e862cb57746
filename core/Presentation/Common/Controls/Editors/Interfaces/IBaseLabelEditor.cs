/*
 * Shared contract for labeled editors: a title label, an editor state, an indent level and the
 * value exposed as a plain Windows Forms control, together with the usual styling and enabled
 * properties.
 */
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;
using Taldetec.Presentation.Controls.Editors;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Common.Controls.Interfaces;

namespace Taldetec.Presentation.Common.Controls.Editors.Interfaces
{
    public interface IBaseLabelEditor : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        ICommonLabel Title { get; }
        EditorState Status { get; set; }
        /// <summary>
        /// Derived editor interfaces may hide this with a typed value, as ICommonLabelEditor does
        /// with string.
        /// </summary>
        System.Windows.Forms.Control Value { get; }
        int IndentLevel { get; set; }
        #endregion
    }
}
