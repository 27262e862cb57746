/*
 * Builds the general-information editor page. The constructor creates a navigation button and
 * eleven label editors, one per table row, from serial number down to error code. Just before the
 * base page creates its controls, PreCreateControls has every editor create its controls and then
 * copies each localized title from the summary provider node, all within one suspended layout. The
 * interface properties expose each editor as ILabelEditor, and Activate works by clicking the
 * page's navigation button.
 */
using System;
using System.Drawing;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages
{
  #region Implementation of IWaterEditorPageGeneral

  public sealed class WaterEditorPageGeneral
    : EditorPageBase, IWaterEditorPageGeneral
  {
    #region Fields

    /// <summary>
    /// Assigned once in CreateEditors during construction. The table order comes from
    /// CreateEditors, not from the order of these declarations.
    /// </summary>
    private LabelEditor _serialNumber;
    private LabelEditor _installationLocation;
    private LabelEditor _softwareVersion;
    private LabelEditor _installationDate;
    private LabelEditor _batteryRestTime;
    private LabelEditor _articleNumber;
    private LabelEditor _leakage;
    private LabelEditor _deviceDate;
    private LabelEditor _errorDate;
    private LabelEditor _errorCode;

    private LabelEditor _medium;

    #endregion Fields


    #region IWaterEditorPageGeneral

    /// <summary>
    /// Each getter returns its field unchanged. SetTitleText writes titles through these properties
    /// rather than the fields.
    /// </summary>
    public ILabelEditor SerialNumber { get { return _serialNumber; } }
    public ILabelEditor InstallationLocation { get { return _installationLocation; } }
    public ILabelEditor SoftwareVersion { get { return _softwareVersion; } }
    public ILabelEditor Medium { get { return _medium; } }
    public ILabelEditor InstallationDate { get { return _installationDate; } }
    public ILabelEditor BatteryRestTime { get { return _batteryRestTime; } }
    public ILabelEditor DeviceDate { get { return _deviceDate; } }
    public ILabelEditor ErrorDate { get { return _errorDate; } }
    public ILabelEditor ErrorCode { get { return _errorCode; } }
    public ILabelEditor ArticleNumber { get { return _articleNumber; } }
    public ILabelEditor Leakage { get { return _leakage; } }

    #endregion IWaterEditorPageGeneral

    #region Implementation of IHelpPage

    /// <summary>
    /// Added together, they give this page's help number: 50000 + 3 = 50003.
    /// </summary>
    public int HelpPageRangeNumber { get { return 50000; } }
    public int HelpPageSpecificNumber { get { return 3; } }

    #endregion

    /// <summary>
    /// Source of the button caption and all eleven title texts.
    /// </summary>
    private readonly IWaterSummaryEditorPageGeneralProviderNode _mlaNode = new WaterSummaryEditorPageGeneralProviderNode();




    public WaterEditorPageGeneral(IOemDesign oemDesign_) : base(oemDesign_)
    {
      InitInstance();
    }

    /// <summary>
    /// Called only from the constructor, so the button and editors exist before PreCreateControls
    /// or Activate use them.
    /// </summary>
    private void InitInstance()
    {
      // Button
      var button = new NavigationButtonGeneral(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
      {
        Editor = this,
        Text = _mlaNode.Button.Text
      };
      // Base-class field later clicked by Activate.
      _navigationButton = button;

      CreateEditors();
    }

    /// <summary>
    /// The parameterless overload lays out the editors. The overload taking sender_ and evArgs_
    /// builds their controls.
    /// </summary>
    private void CreateEditors()
    {
      // The row count here must equal the number of editors added below.
      CreateTable(11);
      Controls.Add(Table);

      IOemDesign oemDesign = new OemDesign(Design, FontStyle.Bold | FontStyle.Underline);

      // Pre-increment starts at row 1, so serial number sits in row 1 and error code in row 11.
      int row = 0;
      _serialNumber = new LabelEditor(Design, Table, ++row, 0);
      _installationLocation = new LabelEditor(Design, Table, ++row, 0);
      _softwareVersion = new LabelEditor(Design, Table, ++row, 0);
      _medium = new LabelEditor(Design, Table, ++row, 0);
      _installationDate = new LabelEditor(Design, Table, ++row, 0);
      _batteryRestTime = new LabelEditor(Design, Table, ++row, 0);
      _articleNumber = new LabelEditor(Design, Table, ++row, 0);
      _leakage = new LabelEditor(Design, Table, ++row, 0);
      _deviceDate = new LabelEditor(Design, Table, ++row, 0);
      _errorDate = new LabelEditor(Design, Table, ++row, 0);
      _errorCode = new LabelEditor(Design, Table, ++row, 0);
      
      // Throws during construction if an editor is added or removed without updating both 11s.
      if (row != 11)
      {
        string msg = string.Format("Row count {0} != {1}", row, 11);
        throw new AggregateException(msg);
      }
    }

    /// <summary>
    /// Overrides the pre-creation hook, so the editors' controls and titles are ready before the
    /// base page's own creation continues.
    /// </summary>
    public override void PreCreateControls(object sender_, EventArgs evArgs_)
    {
      base.PreCreateControls(sender_, evArgs_);

      SuspendLayout();

      // Controls are created before titles are set, because SetTitleText writes to each editor's
      // Title.
      CreateEditors(sender_, evArgs_);

      SetTitleText();

      ResumeLayout();
    }

    /// <summary>
    /// Calls CreateControls on every editor in the same order as their table rows.
    /// </summary>
    private void CreateEditors(object sender_, EventArgs evArgs_)
    {
      _serialNumber.CreateControls(sender_, evArgs_);
      _installationLocation.CreateControls(sender_, evArgs_);
      _softwareVersion.CreateControls(sender_, evArgs_);
      _medium.CreateControls(sender_, evArgs_);
      _installationDate.CreateControls(sender_, evArgs_);
      _batteryRestTime.CreateControls(sender_, evArgs_);
      _articleNumber.CreateControls(sender_, evArgs_);
      _leakage.CreateControls(sender_, evArgs_);
      _deviceDate.CreateControls(sender_, evArgs_);
      _errorDate.CreateControls(sender_, evArgs_);
      _errorCode.CreateControls(sender_, evArgs_);
    }

    /// <summary>
    /// Each title comes from the matching provider-node entry. A new editor needs a line here as
    /// well as in both creation methods.
    /// </summary>
    private void SetTitleText()
    {
      SerialNumber.Title.Text = _mlaNode.SerialNumber.Text;
      InstallationLocation.Title.Text = _mlaNode.InstallationLocation.Text;
      SoftwareVersion.Title.Text = _mlaNode.SoftwareVersion.Text;
      Medium.Title.Text = _mlaNode.Medium.Text;
      InstallationDate.Title.Text = _mlaNode.InstallationDate.Text;
      BatteryRestTime.Title.Text = _mlaNode.BatteryRestTime.Text;
      ArticleNumber.Title.Text = _mlaNode.ArticleNumber.Text;
      Leakage.Title.Text = _mlaNode.Leakage.Text;
      DeviceDate.Title.Text = _mlaNode.DeviceDate.Text;
      ErrorDate.Title.Text = _mlaNode.ErrorDate.Text;
      ErrorCode.Title.Text = _mlaNode.ErrorCode.Text;
    }

    public override void Activate()
    {
      // Activation takes the same path as a user clicking the page's navigation button.
      _navigationButton.PerformClick();
    }
  }

  #endregion Implementation of IWaterEditorPageGeneral
}
