using Taldetec.Presentation.Controls.Editors;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System.Linq;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls.Interfaces
{   internal interface ITableLayoutPanelBase
        : IDesignSettings
        , IPropertyBackColor
        , IPropertyForeColor
        , IPropertyFont
    {   // Get settings of a TableLayoutPanel.
        /// <summary>
        /// This exposes the column and row styles without the underlying panel.
        /// </summary>
        TableLayoutSettings Settings { get; }

        #region public functions

        /// <summary>
        /// Add a control to the table.
        /// </summary>
        void Add(IControl item, int column, int row);

        /// <summary>
        /// Remove a control from the table.
        /// </summary>
        void Remove(IControl item);
        #endregion public functions
    }
}
