using System.Windows.Forms;

using Taldetec.Api.Common.Commands;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Common.Events;
using Taldetec.Framework;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Commands
{
  public class ViewShowParameterDescriptionCommand : Command
  {

    #region Ctor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewShowParameterDescriptionCommand()
      : base(ECommandId.VIEW_SHOW_DEVS, EState.ENABLED)
    {
      MenuItem = null;
    }
    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewShowParameterDescriptionCommand(ToolStripMenuItem menuItem_)
      : base(ECommandId.VIEW_SHOW_DEVS, EState.ENABLED)
    {
      MenuItem = menuItem_;
    }

    #endregion Ctor

    #region Command: Execute Event

    protected override void Execute()
    {
      ProgramSettings progSettings = Singleton<FrameworkManager>.Inst.ReadProgramSettings();

      // Toggles the flag, so each execute flips parameter descriptions on or off.
      progSettings.OptShowParameterDescription = !progSettings.OptShowParameterDescription;
      if (MenuItem != null)
      {
        MenuItem.Checked = progSettings.OptShowParameterDescription;
      }

      // Listeners are notified before the save, so a slow or blocked save does not delay the
      // visible change.
      EventManager.InvokeUpdateProgramSettings(this, new ProgramSettingsEventArgs(progSettings));
      Application.DoEvents();

      // Note:
      //      In debug modus the file "ServiceTool.exe.mp.config" can not be saved. Cause :
      //      The visual studio opens the file with flags: INFLAG_WriteShare, INFLAG_ReadShare, INFLAG_Bit6
      //      other processes will wait till the visual studio closes the file. Deadlock runs into a timeout.
      Singleton<FrameworkManager>.Inst.SaveProgramSettings(progSettings);
    }

    #endregion Command: Execute Event

    #region Properties Get & Set

    public ToolStripMenuItem MenuItem
    {
      private get;
      set;
    }

    #endregion Properties Get & Set
  }
}
