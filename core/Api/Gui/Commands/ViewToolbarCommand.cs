/*
 * Toggles the visibility of the assigned tool strip and shows the new state as the check mark of
 * an optional menu item. Execute then raises the static Action event, which is shared by every
 * instance of the command.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Taldetec.Api.Common.Commands;

#endregion

namespace Taldetec.Api.Gui.Commands
{
  public class ViewToolbarCommand : Command
  {

    #region statics
    public static event EventHandler Action;
    #endregion statics

    #region Constructor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewToolbarCommand()
      : base(ECommandId.VIEW_TOOLBAR, EState.ENABLED)
    {
    }

    #endregion

    #region Command: Execute Event

    protected override void Execute()
    {
      if (ToolBar != null)
      {
        ToolBar.Visible = !ToolBar.Visible;
        // Without a menu item, only the strip changes.
        if (GuiItem != null)
        {
          GuiItem.Checked = ToolBar.Visible;
        }
      }

      // Raised even when no ToolBar is set, so listeners hear every execution.
      if (Action != null)
      {
        Action(this, new EventArgs());
      }
    }

    #endregion Command: Execute Event

    #region Properties: Get & Set

    /// <summary>
    /// Gets or sets ToolStrip
    /// </summary>
    public ToolStrip ToolBar
    {
      get;
      set; 
    }
    
    /// <summary> 
    /// Gets or sets ToolStripMenuItem
    /// </summary>
    public ToolStripMenuItem GuiItem
    {
      get;
      set; 
    }
    
    #endregion Properties: Get & Set
  }
}
