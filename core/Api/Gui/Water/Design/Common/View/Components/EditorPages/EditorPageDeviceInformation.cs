/*
 * Builds a two-row device-information editor page. The constructor creates a navigation button and
 * two label editors in a table, with current flow first and device name second. When the base page
 * raises PostCreateControls, each editor builds its controls and gets its localized title from the
 * summary provider node, inside one suspended layout. Activate clicks the page's own navigation
 * button.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages
{
  public sealed class EditorPageDeviceInformation
    : EditorPageBase, IWaterEditorPageDeviceInformation
  {
    private LabelEditor _deviceName;
    public ILabelEditor DeviceName { get { return _deviceName; } }

    private LabelEditor _currentFlow;
    public ILabelEditor CurrentFlow { get { return _currentFlow; } }

    /// <summary>
    /// Supplies the localized button caption and both editor titles, and is read in InitInstance
    /// and PostCreateControls.
    /// </summary>
    private readonly IWaterSummaryEditorPageDeviceInformationProviderNode _mlaNode = new WaterSummaryEditorPageDeviceInformationProviderNode();


    public EditorPageDeviceInformation(IOemDesign oemDesign_) : base(oemDesign_)
    {
      InitInstance();
    }

    /// <summary>
    /// Runs from the constructor, so the button and both editors exist before PostCreateControls or
    /// Activate dereference them.
    /// </summary>
    private void InitInstance()
    {
      // Button
      var button = new NavigationButtonDeviceInformation(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
      {
        Editor = this,
        Text = _mlaNode.Button.Text
      };
      // Stored in the base-class field that Activate later clicks.
      _navigationButton = button;

      // Editors
      CreateTable(2);
      Controls.Add(Table);

      // Pre-increment places current flow in row 1 and device name in row 2, so row ends at 2, the
      // count given to CreateTable.
      int row = 0;
      _currentFlow = new LabelEditor(Design, Table, ++row, 0);
      _currentFlow.RedIfNegative = true;

      _deviceName = new LabelEditor(Design, Table, ++row, 0);

      // Adding or removing an editor without also changing CreateTable and this check throws
      // during construction.
      if (row != 2)
        throw new AggregateException(string.Format("Row count {0} != {1}", row, 2));
    }

    public override void PostCreateControls(object sender_, EventArgs evArgs_)
    {
      base.PostCreateControls(sender_, evArgs_);

      // The layout is suspended while both editors create their controls and titles are set, then
      // resumed once.
      SuspendLayout();
      _deviceName.CreateControls(sender_, evArgs_);
      _currentFlow.CreateControls(sender_, evArgs_);
      // Titles are assigned only after each editor's CreateControls has run.
      DeviceName.Title.Text = _mlaNode.DeviceName.Text;
      CurrentFlow.Title.Text = _mlaNode.CurrentFlow.Text;
      ResumeLayout();
    }

    public override void Activate()
    {
      // Activation goes through the same button click a user would make.
      _navigationButton.PerformClick();
    }

    public int HelpPageRangeNumber { get { return 50000; } }
    public int HelpPageSpecificNumber { get { return 4; } }
  }
}
