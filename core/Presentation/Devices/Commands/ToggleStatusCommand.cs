/*
 * Moves the workspace's viewer through a fixed cycle each time it runs: None to Status, Status to
 * Progress, and any other state back to None. Setting ViewerStatus on the workspace is what shows
 * and hides the viewers. For that reason the property is set before the viewer's contents are
 * filled. The message and step texts are fixed demo strings.
 */
using Taldetec.Presentation.Common.Commands;
using Taldetec.Presentation.Devices.Container;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using System.ComponentModel;
using System.Drawing;

namespace Taldetec.Presentation.Devices.Commands
{
  //***************************************************************************
  // [06.02.2015] Created.
  //***************************************************************************
  internal class ToggleStatusCommand : CommonCommand, IToggleStatusCommand
  {
    //.........................................................................
    private readonly IDeviceWorkspace workspace;
    //-------------------------------------------------------------------------
    /// <summary>
    /// Initializes a new instance of the <see cref="ToggleStatusCommand"/> class.
    /// </summary>
    /// <param name="workspace">The workspace.</param>
    // [30.01.2015] Created.
    // [24.03.2015] Removed parameter 'parentForm'.
    //-------------------------------------------------------------------------
    internal ToggleStatusCommand(IDeviceWorkspace workspace)
    {
      this.workspace = workspace;
    }
    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------
    // [24.03.2015] Only for illustrative purposes.
    protected override void RunCommand(CancelEventArgs evArgs_)
    {
      // From None, a run shows the status viewer with a green background, the Warning image and a
      // fixed message.
      if (workspace.ViewerStatus == ViewerStatus.None)
      {
        workspace.ViewerStatus = ViewerStatus.Status;
        workspace.StatusViewer.BackColor = Color.Green;
        workspace.StatusViewer.StatusImage.State = StatusImageStates.Warning;
        workspace.StatusViewer.StatusMessage.Text = "Das ist eine einfache Statusmeldung, die nur zeigen soll, wann so ein komischer Statustext umbricht und wie das Logo aussieht.";
      }
      else if (workspace.ViewerStatus == ViewerStatus.Status)
      {
        workspace.ViewerStatus = ViewerStatus.Progress;
        // Progress starts with 5 steps, and one step is performed at once, so the viewer opens
        // with a step already done.
        workspace.ProgressViewer.Initialize("Messgerät auslesen...", 5);
        workspace.ProgressViewer.PerformStep("Initialisierung");
      }
      else
      {
        // Progress and any other value return to None, which hides and clears both viewers.
        workspace.ViewerStatus = ViewerStatus.None;
      }
    }
  }
}
