/*
 * Base for fixed-size labels that implement IControl. The constructor sets layout defaults, turns
 * AutoSize off and centres text vertically on the left, then subscribes CreateOnInstance to
 * HandleCreated. Subclasses override CreateOnInstance for setup that needs the window handle,
 * because it runs once the handle is created, not during construction.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Presentation.Pattern.Presenter;


namespace Taldetec.Presentation.Controls
{   internal abstract class LabelBase : Label, IControl
    {   //--- constructor
        internal LabelBase()
        {   InitInstance();
        }

        //--- internal functions
        private void InitInstance()
        {   InitializeProperties();
            RegisterEventHandler();
        }

        private void InitializeProperties()
        {   AutoSize = false;
            // With AutoSize off and no docking, the label keeps whatever size its owner gives it.
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        private void RegisterEventHandler()
        {   HandleCreated += CreateOnInstance;
        }

        //--- virtual functions
        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_) {/*override here*/}

        //--- overriden virtual functions
    #region interface IControl

        bool IControl.Visible
        {   get { return base.Visible; }
            set { base.Visible = value; }
        }
    #endregion

    #region Interfacing part
        #region Interface IPropertyEnabled
        bool IPropertyEnabled.Enabled
        {   get { return Enabled; }
            set { Enabled = value; }
        
        }
        #endregion Interface IPropertyEnabled
    #endregion Interfacing part
    }
}
