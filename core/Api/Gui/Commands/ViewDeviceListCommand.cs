#region Using directives

using System.Windows.Forms;

using Taldetec.Api.Common.Commands;
using Taldetec.Api.Tools;
using Taldetec.Api.Gui.Forms;
using Taldetec.Api.MultiLang;

#endregion

namespace Taldetec.Api.Gui.Commands
{
  public class ViewDeviceListCommand : Command
  {

    #region data

    private DeviceListForm _deviceListForm;

    #endregion

    #region Constructor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewDeviceListCommand()
      : base(ECommandId.VIEW_DEVICELIST, EState.ENABLED)
    {
    }

    #endregion
    
    #region Command: Execute Event

    protected override void Execute()
    {
      // Only one device list window is allowed among the MDI children; a second execute reuses the
      // existing one.
      bool isFormAvailable = Utils.DoesFormTypeExist(typeof(Taldetec.Api.Gui.Forms.DeviceListForm), MainForm.MdiChildren);
      if (!isFormAvailable)
      {
        _deviceListForm = new Taldetec.Api.Gui.Forms.DeviceListForm(DataBaseFileName);
        _deviceListForm.MdiParent = MainForm;
        _deviceListForm.Show();
      }
      else
      {
        // The form already exists but may have been created by another command instance, so the
        // existing form is looked up among the MDI children.
        foreach (Form child in MainForm.MdiChildren)
        {
          if (child is Taldetec.Api.Gui.Forms.DeviceListForm)
          {
            _deviceListForm = (Taldetec.Api.Gui.Forms.DeviceListForm)child;
            break;
          }
        }
        _deviceListForm.BringToFront();
      }
    }

    #endregion Command: Execute Event

    #region Properties: Get & Set

    /// <summary>
    /// Gets or sets main form
    /// </summary>
    public Form MainForm
    {
      get;
      set;
    } 

    /// <summary> 
    /// Title of property
    /// </summary>
    public string Title
    {
      get; 
      set;
    }

    public string DataBaseFileName
    {
      private get;
      set;
    }

    #endregion Properties: Get & Set

  }
}
