/*
 * Base class for the application's picture boxes. Construction gives them a fixed 32 by 32 size
 * with no margin, padding or docking, and attaches an empty virtual hook to handle creation.
 * Visible and Enabled are exposed through the control interfaces and pass through to the inherited
 * PictureBox properties.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class PictureBoxBase
        : PictureBox, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        internal PictureBoxBase()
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
            AutoSize = false;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
            // Thirty-two pixels square; AutoSize is off, so loading an image does not change this
            // size.
            Size = new Size(32, 32);
        }

        private void RegisterEventHandler()
        {
            // Subclasses override CreateOnInstance for setup that needs the window handle; the
            // hook runs again if the handle is recreated.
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
