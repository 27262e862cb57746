/*
 * Cascades the MDI child windows of the command's window. When no window is set, or the window is
 * not an MDI container, the static Action event is raised instead.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Taldetec.Api.Common.Commands;
using Taldetec.Api.Commands;

#endregion

namespace Taldetec.Api.Gui.Commands
{
  public class WindowCascadeCommand : CommandWithWindow
  {

    #region statics
    public static event EventHandler Action;
    #endregion statics

    #region Constructor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public WindowCascadeCommand()
      : base(ECommandId.WINDOW_CASCADE, EState.ENABLED)
    {
    }

    #endregion

    #region Command: Execute Event

    protected override void Execute()
    {
      if (Window != null && Window.IsMdiContainer)
      {
        Window.LayoutMdi(MdiLayout.Cascade);
      }
      else if (Action != null)
      {
        // Fires only on this fallback path, never after a layout has been done.
        Action(this, new EventArgs());
      }
    }

    #endregion Command: Execute Event
  }
}
