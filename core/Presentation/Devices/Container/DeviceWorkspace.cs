/*
 * Lays out the device workspace as a grid of three rows and two columns. The navigator and the
 * editor pages share the top row, and a status viewer and a progress viewer each span one of the
 * rows below. Navigator and editors are created in CreateOnInstance, the viewers only in
 * PreCreateControls. PreCreateControls then forwards the call to every IContainer in the grid, and
 * PostCreateControls forwards the same way. Setting ViewerStatus through IDeviceWorkspace calls
 * SetViewer, which shows at most one viewer, so the viewers must exist before the property is set.
 */
using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Devices.Container.Interfaces;
using System;
using System.Windows.Forms;
using Taldetec.Presentation.Common.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
  //***************************************************************************
  // [06.02.2015] Created.
  //***************************************************************************
  internal class DeviceWorkspace : CommonWorkspace, IDeviceWorkspace
  {
    //.........................................................................
    protected DeviceNavigator NavigatorPanel;
    //.........................................................................
    protected DeviceEditors EditorPages;
    //.........................................................................
    protected DeviceStatusViewer StatusViewer;
    //.........................................................................
    protected DeviceProgressViewer ProgressViewer;
    //.........................................................................
    private ViewerStatus viewerStatus;
    //.........................................................................
    public IDeviceNavigator Navigator
    {
      // Null until CreateOnInstance has run.
      get { return NavigatorPanel; }
    }
    //.........................................................................
    ViewerStatus IDeviceWorkspace.ViewerStatus
    {
      // The setter stores the value and calls SetViewer at once, so every assignment, even of the
      // same value, redoes the show and hide step.
      get { return viewerStatus; }
      set { viewerStatus = value; SetViewer(); }
    }
    //.........................................................................
    IDeviceStatusViewer IDeviceWorkspace.StatusViewer
    {
      // Null until PreCreateControls has run, like ProgressViewer below.
      get { return StatusViewer; }
    }
    //.........................................................................
    IDeviceProgressViewer IDeviceWorkspace.ProgressViewer
    {
      get { return ProgressViewer; }
    }
    //-------------------------------------------------------------------------
    protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
    {
      // The base runs first because GridLayout is inherited and must exist before its columns,
      // rows and first children are set.
      base.CreateOnInstance(sender_, evArgs_);
      SetupGridLayout();
      SetupNavigator();
      SetupEditorPages();
    }
    //-------------------------------------------------------------------------
    public override void PreCreateControls()
    {
      // The viewers are added before the forwarding pass so they receive PreCreateControls too;
      // this is where DeviceStatusViewer builds its image and message.
      base.PreCreateControls();
      SetupStatusViewer();
      SetupProgressViewer();
      RunPreCreateToControls();
    }
    //.........................................................................
    public override void PostCreateControls()
    {
      // Forwards PostCreateControls to the same children after the base, with the viewers already
      // in the grid.
      base.PostCreateControls();
      RunPostCreateToControls();
    }
    //.........................................................................
    private void RunPreCreateToControls()
    {
      // Walks only the grid's direct children; the navigator, editor pages and viewers are reached
      // when their types implement IContainer.
      foreach (Control ctrl in GridLayout.Controls)
      {
        var container = ctrl as IContainer;
        if (container != null)
        {
          container.PreCreateControls();
        }
      }
    }
    //.........................................................................
    private void RunPostCreateToControls()
    {
      foreach (Control ctrl in GridLayout.Controls)
      {
        var container = ctrl as IContainer;
        if (container != null)
        {
          container.PostCreateControls();
        }
      }
    }
    //-------------------------------------------------------------------------
    private void SetupGridLayout()
    {
      InitializeGridLayout();
    }
    //-------------------------------------------------------------------------
    private void InitializeGridLayout()
    {
      GridLayout.SuspendLayout();

      // Column 0 sizes to its content, the navigator at (0,0), and column 1 at 100 percent takes
      // the remaining width for the editor pages.
      GridLayout.ColumnCount = 2;
      GridLayout.LayoutSettings.ColumnCount = 2;
      GridLayout.LayoutSettings.ColumnStyles.Clear();
      GridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // for image
      GridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

      // Row 0 takes all free height for the navigator and editors, while rows 1 and 2 are AutoSize
      // and fit the status and progress viewers.
      GridLayout.RowCount = 3;
      GridLayout.LayoutSettings.RowCount = 3;
      GridLayout.LayoutSettings.RowStyles.Clear();
      GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
      GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize)); // for Viewer
      GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize)); // for Progress

      GridLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

      GridLayout.ResumeLayout();
    }
    //.........................................................................
    private void SetupNavigator()
    {
      // The null check means a second CreateOnInstance call does not add another navigator.
      if (NavigatorPanel == null)
      {
        NavigatorPanel = new DeviceNavigator();
        InitializeNavigator();
        GridLayout.Controls.Add(NavigatorPanel, 0, 0);
      }
    }
    //.........................................................................
    private void InitializeNavigator()
    {
      NavigatorPanel.SuspendLayout();

      NavigatorPanel.ResumeLayout();
    }
    //.........................................................................
    private void SetupEditorPages()
    {
      if (EditorPages == null)
      {
        EditorPages = new DeviceEditors();
        InitializeEditorPages();
        GridLayout.Controls.Add(EditorPages, 1, 0);
      }
    }
    //.........................................................................
    private void InitializeEditorPages()
    {
      EditorPages.SuspendLayout();

      EditorPages.Margin = new Padding(2);

      EditorPages.ResumeLayout();
    }
    //.........................................................................
    private void SetupStatusViewer()
    {
      if (StatusViewer == null)
      {
        CreateStatusViewer();
        InitializeStatusViewer();
        IntegrateStatusViewer();
      }
    }
    //.........................................................................
    private void CreateStatusViewer()
    {
      StatusViewer = new DeviceStatusViewer();
    }
    //.........................................................................
    private void InitializeStatusViewer()
    {
      // Both viewers start hidden, and only SetViewer makes them visible.
      StatusViewer.SuspendLayout();

      // Visibility is not part of PreCreateControls()!
      // Only for illustrative purposes.
      StatusViewer.Visible = false;

      StatusViewer.ResumeLayout();
    }
    //.........................................................................
    private void IntegrateStatusViewer()
    {
      // Row 1 spans both columns, so the status viewer is as wide as the navigator and editors
      // together.
      GridLayout.Controls.Add(StatusViewer, 0, 1);
      GridLayout.SetColumnSpan(StatusViewer, 2);
    }
    //.........................................................................
    private void SetupProgressViewer()
    {
      if (ProgressViewer == null)
      {
        CreateProgressViewer();
        InitializeProgressViewer();
        IntegrateProgressViewer();
      }
    }
    //.........................................................................
    private void CreateProgressViewer()
    {
      ProgressViewer = new DeviceProgressViewer();
    }
    //.........................................................................
    private void InitializeProgressViewer()
    {
      ProgressViewer.SuspendLayout();

      // Visibility is not part of PreCreateControls()!
      // Only for illustrative purposes.
      ProgressViewer.Visible = false;

      ProgressViewer.ResumeLayout();
    }
    //.........................................................................
    private void IntegrateProgressViewer()
    {
      // Row 2, also spanning both columns, below the status viewer.
      GridLayout.Controls.Add(ProgressViewer, 0, 2);
      GridLayout.SetColumnSpan(ProgressViewer, 2);
    }
    //-------------------------------------------------------------------------
    private void SetViewer()
    {
      // Example: Status shows the status viewer and hides the progress viewer without clearing
      // either, so switching back keeps the old contents; only None also clears both.
      switch (viewerStatus)
      {
        case ViewerStatus.None:
          // Both viewers must exist here, so ViewerStatus must not be set before
          // PreCreateControls.
          StatusViewer.Visible = false; 
          StatusViewer.Clear();

          ProgressViewer.Visible = false;
          // Because None clears both viewers, the next Status or Progress starts empty unless the
          // caller fills it.
          ProgressViewer.Clear();
          break;
        case ViewerStatus.Status:
          StatusViewer.Visible = true;
          ProgressViewer.Visible = false;
          break;
        case ViewerStatus.Progress:
          StatusViewer.Visible = false;
          ProgressViewer.Visible = true;
          break;
      }
    }
  }
}
