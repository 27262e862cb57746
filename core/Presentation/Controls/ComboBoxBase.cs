/*
 * Base class for the application's combo boxes. Construction sets fixed layout defaults and
 * attaches an empty virtual hook to handle creation for subclasses to override. Visible and
 * Enabled are exposed through the control interfaces and read and write the inherited ComboBox
 * properties.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Windows.Forms;

namespace Taldetec.Presentation.Controls
{
    internal abstract class ComboBoxBase
        : ComboBox, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region [Constructor]

        internal ComboBoxBase()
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
            // AutoSize off and no docking, so the size and position given by the owner stay as
            // set.
            AutoSize = false;
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
        }

        private void RegisterEventHandler()
        {
            // The hook fires when the window handle exists rather than in the constructor, and
            // fires again if the handle is recreated.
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
