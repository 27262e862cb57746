/*
 * Base class for the application's panels. The constructor applies layout defaults inside a
 * suspend/resume pair. It then attaches an empty virtual hook to handle creation that subclasses
 * override. Visible and Enabled are exposed through the control interfaces and read and write the
 * inherited Panel properties.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class PanelBase
        : Panel, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        protected PanelBase()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
            // The hook runs once a window handle exists, and runs again if the handle is
            // recreated.
            HandleCreated += CreateOnInstance;
        }

        private void InitializeProperties()
        {
            // Layout is held back while the defaults change and is done once at ResumeLayout, not
            // after each property.
            SuspendLayout();
            AutoSize = true;
            // Anchoring to all four edges makes the panel grow and shrink with its parent in both
            // directions.
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DoubleBuffered = true;
            Margin = new Padding(0);
            ResumeLayout();
        }

        #endregion
        #region [EventHandler]

        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_)
        {

        }
        #endregion


        #region IControl member

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
        #endregion

        #region IPropertyEnabled member

        bool IPropertyEnabled.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }
        #endregion
    }
}
