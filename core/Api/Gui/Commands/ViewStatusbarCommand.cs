/*
 * Toggles the visibility of the assigned status strip and shows the new state as the check mark of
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
  public class ViewStatusbarCommand : Command
  {

    #region statics
    public static event EventHandler Action;
    #endregion statics

    #region Constructor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewStatusbarCommand()
      : base(ECommandId.VIEW_STATUSBAR, EState.ENABLED)
    {
    }

    #endregion

    #region Command: Execute Event

    protected override void Execute()
    {
      if (StatusBar != null)
      {
        StatusBar.Visible = !StatusBar.Visible;
        // Without a menu item, only the strip changes.
        if (GuiItem != null)
        {
          GuiItem.Checked = StatusBar.Visible;
        }
      }

      // Raised even when no StatusBar is set, so listeners hear every execution.
      if (Action != null)
      {
        Action(this, new EventArgs());
      }
    }

    #endregion Command: Execute Event

    #region Properties: Get & Set

    /// <summary>
    /// Gets or sets StatusStrip
    /// </summary>
    public StatusStrip StatusBar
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
