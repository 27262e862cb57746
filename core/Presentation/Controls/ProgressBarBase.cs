/*
 * Base class for the application's progress bars. The constructor sets layout defaults as one
 * suspended batch and attaches an empty virtual hook to handle creation for subclasses. Visible
 * and Enabled are also exposed through the control interfaces and read and write the inherited
 * ProgressBar properties.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class ProgressBarBase
        : ProgressBar, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        protected ProgressBarBase()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
            RegisterEventHandler();
        }

        private void InitializeProperties()
        {
            // Suspending layout lets the size, anchor and position changes below be applied in a
            // single layout pass when ResumeLayout is called.
            SuspendLayout();
            AutoSize = true;
            Anchor = AnchorStyles.Left | AnchorStyles.Top;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            // Starts at the top-left corner of the parent; with a left and top anchor it stays
            // there when the parent is resized.
            Location = new System.Drawing.Point(0, 0);
            Margin = new Padding(0);
            Padding = new Padding(0);
            ResumeLayout();
        }

        private void RegisterEventHandler()
        {
            // CreateOnInstance is called when the window handle exists, not during construction,
            // and is called again after any handle recreation.
            HandleCreated += CreateOnInstance;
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
