/*
 * Base tool strip that implements IControl. The constructor sets a fixed 624 by 25 size anchored
 * top left, allows merging, turns tooltips off, takes the renderer from ToolStripManager and adds
 * 5 pixels of side padding. It then hooks CreateOnInstance to HandleCreated. The explicit
 * interface properties pass Visible, the colours and Enabled through to the tool strip's own
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.Presenter;


namespace Taldetec.Presentation.Controls
{   internal abstract class ToolStripBase
        : ToolStrip, IControl
    {   //--- constructor
        internal ToolStripBase()
        {   InitInstance();
        }

        //--- internal functions

        private void InitInstance()
        {   InitializeProperties();
            RegisterEventHandler();
        }

        private void InitializeProperties()
        {   AllowMerge = true;
            AutoSize = false;
            Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = Padding.Empty;
            // Only left and right padding is set, so items sit 5 pixels in from the ends while the
            // 25 pixel height keeps all of its space.
            Padding = new Padding(5, 0, 5, 0);
            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ShowItemToolTips = false;
            Size = new Size(624, 25);
            Stretch = true;
        }

        private void RegisterEventHandler()
        {   HandleCreated += CreateOnInstance;
        }

        //--- virtual functions
        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_) {/*override here*/}

        //--- properties

    #region IControl

        bool IControl.Visible
        {   get { return Visible; }
            set { Visible = value; }
        }

    #endregion IControl

    #region IPropertyForeColor

        Color IPropertyForeColor.ForeColor
        {   get { return ForeColor; }
            set { ForeColor = value; }
        }

    #endregion IPropertyForeColor

    #region IPropertyBackColor

        Color IPropertyBackColor.BackColor
        {   get { return BackColor; }
            set { BackColor = value; }
        }

    #endregion IPropertyBackColor

    #region IPropertyEnabled

         bool IPropertyEnabled.Enabled
        {   get { return Enabled; }
            set { Enabled = value; }
        }

    #endregion IPropertyEnabled
    }
}
