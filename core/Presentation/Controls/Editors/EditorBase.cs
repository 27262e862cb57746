/*
 * Base for editor panels that size themselves to their content. In one suspended layout pass the
 * constructor turns on grow-and-shrink auto-sizing, anchors the panel on all four sides, turns on
 * double buffering and clears margin and padding. It then hooks CreateOnInstance to HandleCreated.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Taldetec.Presentation.Controls.Editors
{   internal abstract class EditorBase : PanelBase
    {   //--- constructor
        protected EditorBase()
        {   InitInstance();
        }

        //--- internal functions
        private void InitInstance()
        {   InitializeProperties();
            
            HandleCreated += CreateOnInstance;
        }

        private void InitializeProperties()
        {   SuspendLayout();
            
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Dock = DockStyle.None;
            DoubleBuffered = true;
            Location = new Point(0, 0);
            Margin = Padding.Empty;
            Padding = Padding.Empty;

            ResumeLayout();
        }
    }
}
