/*
 * Builds a one-row editor page that shows the device name as a labelled editor and is reached
 * through its own navigation button. The constructor creates the button, then a one-row table
 * holding the editor. PostCreateControls, called later, builds the editor's controls and sets its
 * title from the localization node. Activate selects the page by clicking the button.
 */
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages
{
  public sealed class EditorPageDeviceInformation : EditorPageBase, IModuleEditorPageDeviceInformation
  {
    private LabelEditor _deviceName;

    public ILabelEditor DeviceName
    {
      get
      {
        return (ILabelEditor)this._deviceName;
      }
    }

    /// <summary>
    /// Supplies the localized button caption and the device name title.
    /// </summary>
    private readonly IModuleSummaryEditorPageDeviceInformationProviderNode _mlaNode = (IModuleSummaryEditorPageDeviceInformationProviderNode) new ModuleSummaryEditorPageDeviceInformationProviderNode();

    public EditorPageDeviceInformation(IOemDesign oemDesign_)
      : base(oemDesign_)
    {
      this.InitInstance();
    }

    private void InitInstance()
    {
      EditorPageDeviceInformation informationGeneral = this;
      EditorPageDeviceInformation informationGeneral1 = this;
      int num = 1;
      // The button receives help page 40000 + 4 = 40004 from the two properties below.
      NavigationButtonDeviceInformation buttonDeviceInformation = new NavigationButtonDeviceInformation(((EditorPageBase)this).Design, this.HelpPageRangeNumber + this.HelpPageSpecificNumber);
      ((SimpleNavigationButton)buttonDeviceInformation).Editor = (EditorPageBase)this;
      ((SimpleNavigationButton)buttonDeviceInformation).Text = this._mlaNode.Button.Text;
      informationGeneral1._navigationButton = (SimpleNavigationButton)buttonDeviceInformation;
      ((EditorPageBase)informationGeneral).CreateTable(num);
      ((Control)this).Controls.Add((Control)((EditorPageBase)this).Table);
      // The pre-increment places the editor at row 1. The check after it throws if the number of
      // editors placed no longer matches the single row requested from CreateTable.
      int row = 0;
      this._deviceName = new LabelEditor(((EditorPageBase)informationGeneral).Design, ((EditorPageBase)informationGeneral).Table, ++row, 0);
      if (row != 1)
        throw new AggregateException(string.Format("Row count {0} != {1}", (object)row, (object)1));
    }

    public override void PostCreateControls(object sender_, EventArgs evArgs_)
    {
      // Base work runs first. Layout is then suspended so that building the editor and setting its
      // title end in a single layout pass at ResumeLayout.
      base.PostCreateControls(sender_, evArgs_);
      ((Control)this).SuspendLayout();
      ((LabelEditorHeading)this._deviceName).CreateControls(sender_, evArgs_);
      ((ILabelEditorHeading)this.DeviceName).Title.Text = this._mlaNode.DeviceName.Text;
      ((Control)this).ResumeLayout();
    }

    public override void Activate()
    {
      ((Button)this._navigationButton).PerformClick();
    }

    public int HelpPageRangeNumber
    {
      get
      {
        return 40000;
      }
    }

    public int HelpPageSpecificNumber
    {
      get
      {
        return 4;
      }
    }
  }
}
