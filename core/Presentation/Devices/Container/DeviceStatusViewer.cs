/*
 * Fixed-size status panel that shows a state image beside a message in a two-column grid. The
 * constructor only sets the panel's own size, border and default design. The grid, image and
 * message are created by PreCreateControls, which also forwards the call to child containers.
 * Clear and the interface's StatusImage and StatusMessage therefore only work after
 * PreCreateControls has run. Changing the image's state switches the panel's colour design through
 * OnViewerStateChanged.
 */
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.Controls.Interfaces;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
  using System.Windows.Forms;

  using Presentation.Controls;

  //***************************************************************************
  // [02.02.2015] Created.
  //***************************************************************************
  internal class DeviceStatusViewer : PanelBase, Interfaces.IDeviceStatusViewer
  {
    //.........................................................................
    private ContainerGrid _gridLayout;
    //.........................................................................
    private DeviceStatusImage _statusImage;
    //.........................................................................
    private CommonLabel _message;
    //.........................................................................
    // [09.02.2015] Added.
    private readonly IOemDesign _design = OemDesign.AppDesign;
    /// <summary>
    /// Together with _design above, these fields give one design per group of image states: Error
    /// and FatalError share _designError, and None goes back to _design.
    /// </summary>
    private readonly IOemDesign _designInfo = OemDesign.InfoDesign;
    private readonly IOemDesign _designWarning = OemDesign.WarningDesign;
    private readonly IOemDesign _designError = OemDesign.ErrorDesign;
    private readonly IOemDesign _designSuccess = OemDesign.SuccessDesign;
    //.........................................................................
    IDeviceStatusImage Interfaces.IDeviceStatusViewer.StatusImage
    {
      // Null until PreCreateControls has run.
      get { return _statusImage; }
    }
    //.........................................................................
    ICommonLabel Interfaces.IDeviceStatusViewer.StatusMessage
    {
      get { return _message; }
    }
    //-------------------------------------------------------------------------
    internal DeviceStatusViewer()
    {
      InitInstance();
    }
    //.........................................................................
    private void InitInstance()
    {
      InitializeProperties();
    }
    //-------------------------------------------------------------------------
    private void InitializeProperties()
    {
      SuspendLayout();

      /// AppearanceType Visualization object
      BorderStyle = BorderStyle.Fixed3D;
      // MinimumSize equals this size, so layout can grow the panel beyond 624 by 80 but never
      // shrink it below that.
      Size = new System.Drawing.Size(624, 80);
      MinimumSize = this.Size;
      Margin = new Padding(2);
      Padding = new Padding(1);

      // The panel starts with the application design; later state changes of the image replace it.
      _design.SetTo(this);

      ResumeLayout();
    }
    //.........................................................................
    private void SetupGridLayout()
    {
      // Each Setup method checks its field for null, so calling PreCreateControls again does not
      // add a second grid, image or message.
      if (_gridLayout == null)
      {
        CreateGridLayout();
        InitializeGridLayout();
        IntegrateGridLayout();
      }
    }
    //.........................................................................
    private void CreateGridLayout()
    {
      _gridLayout = new ContainerGrid();
    }
    //.........................................................................
    private void InitializeGridLayout()
    {
      _gridLayout.SuspendLayout();

      /// Always 2 fields in Viewer row:
      /// 0 index is image
      /// 1 index is text
      ((TableLayoutPanel)_gridLayout).ColumnCount = 2;
      // Column 0 sizes to the image, and column 1 at 100 percent takes all the remaining width for
      // the message.
      _gridLayout.LayoutSettings.ColumnCount = 2;
      _gridLayout.LayoutSettings.ColumnStyles.Clear();
      _gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); // for image
      _gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

      _gridLayout.ResumeLayout();
    }
    //.........................................................................
    private void IntegrateGridLayout()
    {
      Controls.Add(_gridLayout);
    }
    //.........................................................................
    private void SetupStatusImage()
    {
      if (_statusImage == null)
      {
        CreateStatusImage();
        InitializeStatusImage();
        IntegrateStatusImage();
      }
    }
    //.........................................................................
    private void CreateStatusImage()
    {
      _statusImage = new DeviceStatusImage();
    }
    //.........................................................................
    private void InitializeStatusImage()
    {
      _statusImage.SuspendLayout();

      _statusImage.BackColor = System.Drawing.Color.Transparent;
      // The StateChanged handler is attached only after this line, so this first Warning state
      // does not switch the panel to the warning design.
      _statusImage.State = StatusImageStates.Warning;
      _statusImage.Margin = new Padding(12);
      _statusImage.SizeMode = PictureBoxSizeMode.Zoom;

      _statusImage.ResumeLayout();

      ((IDeviceStatusImage)_statusImage).StateChanged += OnViewerStateChanged;
    }
    //.........................................................................
    private void OnViewerStateChanged(object sender_, Controls.Interfaces.StateChangedEventArgs evArgs_)
    {
      // Example: setting State to FatalError applies _designError, the same as Error; a value not
      // listed here leaves the current design in place.
      switch (evArgs_.State)
      {
        case StatusImageStates.Information:
          _designInfo.SetTo(this);
          break;
        case StatusImageStates.Warning:
          _designWarning.SetTo(this);
          break;
        case StatusImageStates.Error:
        case StatusImageStates.FatalError:
          _designError.SetTo(this);
          break;
        case StatusImageStates.Success:
          _designSuccess.SetTo(this);
          break;
        case StatusImageStates.None:
          _design.SetTo(this);
          break;
      }
    }
    //.........................................................................
    private void IntegrateStatusImage()
    {
      // This needs the grid to exist, which is why PreCreateControls sets up the grid before the
      // image and the message.
      _gridLayout.Controls.Add(_statusImage, 0, 0);
    }
    //.........................................................................
    private void SetupMessage()
    {
      if (_message == null)
      {
        CreateMessage();
        InitializeMessage();
        IntegrateMessage();
      }
    }
    //.........................................................................
    private void CreateMessage()
    {
      _message = new CommonLabel();
    }
    //.........................................................................
    private void InitializeMessage()
    {
      _message.SuspendLayout();

      _message.AutoEllipsis = false;
      _message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      // Placeholder text that stays until a caller sets StatusMessage or calls Clear.
      _message.Text = "Dies ist ein Demotext...";
      _message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      _message.ResumeLayout();
    }
    //.........................................................................
    private void IntegrateMessage()
    {
      _gridLayout.Controls.Add(_message, 1, 0);
    }
    //-------------------------------------------------------------------------
    public virtual void PreCreateControls()
    {
      // Order matters: first the grid, then the image into cell (0,0) and the message into cell
      // (1,0), then the forwarding pass over the grid's children.
      SetupGridLayout();
      SetupStatusImage();
      SetupMessage();
      RunPreCreateToControls();
    }
    //.........................................................................
    public virtual void PostCreateControls()
    {
      // Nothing is created here, so PreCreateControls must run first; otherwise _gridLayout is
      // null and the loop throws.
      RunPostCreateToControls();
    }
    //.........................................................................
    private void RunPreCreateToControls()
    {
      // Only children that implement IContainer are called; the image and the label are skipped
      // unless their types implement it.
      foreach (Control ctrl in _gridLayout.Controls)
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
      foreach (Control ctrl in _gridLayout.Controls)
      {
        var container = ctrl as IContainer;
        if (container != null)
        {
          container.PostCreateControls();
        }
      }
    }
    //.........................................................................
    public void Clear()
    {
      // Setting the state to None lets the handler restore the application design if the image
      // raises StateChanged. Both fields are null before PreCreateControls, so calling Clear
      // earlier throws.
      _statusImage.State = StatusImageStates.None;
      _message.Text = string.Empty;
    }
  }
}
