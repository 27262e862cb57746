/*
 * Sets the program's device icon size and keeps a menu item in step with it. Each instance targets
 * one EDeviceIconSize. Execute reads the program settings, writes the new size, saves them and
 * raises the shared settings-updated event. Every subscribed instance, this one included, then
 * updates its own menu item in OnUpdateProgramSettings. Instances built with NONE take no menu
 * item and do not subscribe.
 */
using System.Windows.Forms;

using Taldetec.Api.Common.Commands;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Settings;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Commands
{
  public class ViewShowDeviceSelectionCommand : Command
  {

    #region Ctor

    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewShowDeviceSelectionCommand(EDeviceIconSize activationPoperty_)
      : this(activationPoperty_, null)
    {
    }
    /// <summary>
    /// creates an initial command
    /// </summary>
    public ViewShowDeviceSelectionCommand(EDeviceIconSize activationPoperty_, ToolStripMenuItem menuItem_)
      : base(ECommandId.VIEW_SHOW_DEVS, EState.ENABLED)
    {
      // NONE means no target size; such an instance keeps a null MenuItem and never hears settings
      // updates.
      CommandTargetValue = EDeviceIconSize.NONE;
      if (activationPoperty_ != EDeviceIconSize.NONE)
      {
        MenuItem = menuItem_;
        SetDestinationValue(activationPoperty_);
        // Subscribing lets this instance refresh its menu item whenever any instance changes the
        // settings.
        EventManager.UpdateProgramSettings += OnUpdateProgramSettings;
      }
    }

    #endregion Ctor

    #region Command: Execute Event

    protected override void Execute()
    {
      ProgramSettings progSettings = Singleton<FrameworkManager>.Inst.ReadProgramSettings();

      // The BIG item works as a toggle. When BIG is already active and its item is missing or
      // unchecked, SMALL is chosen instead. Example: current BIG, target BIG, item unchecked gives
      // SMALL. Every other case sets the target size.
      if (progSettings.OptDeviceIconSize == CommandTargetValue && CommandTargetValue == EDeviceIconSize.BIG && (MenuItem == null || !MenuItem.Checked))
      {
        progSettings.OptDeviceIconSize = EDeviceIconSize.SMALL;
      }
      else
      {
        progSettings.OptDeviceIconSize = CommandTargetValue;
      }
      Singleton<FrameworkManager>.Inst.SaveProgramSettings(progSettings);

      EventManager.InvokeUpdateProgramSettings(this, new ProgramSettingsEventArgs(progSettings));
      // Processes pending window messages so the menus redraw with the new state before Execute
      // returns.
      Application.DoEvents();
    }

    /// <summary>
    /// Called when the program settings are updated
    /// </summary>
    private void OnUpdateProgramSettings(object sender_, ProgramSettingsEventArgs eventArgs_)
    {
      ProgramSettings progSettings = eventArgs_.Settings;
      bool check = (progSettings.OptDeviceIconSize == CommandTargetValue);

      if (MenuItem != null)
      {
        // The BIG item shows the inverse state. When BIG is active, the item is unchecked and its
        // sub-items are hidden; otherwise it is checked and they are shown. It stays enabled so
        // that it can be clicked again.
        if (CommandTargetValue == EDeviceIconSize.BIG)
        {
          if (check)
          {
            SetSubItemsVisible(false);
          }
          else
          {
            SetSubItemsVisible(true);
          }
          MenuItem.Checked = !check;
          MenuItem.Enabled = true;
        }
        else
        {
          // Other sizes act like radio items: the active one is checked and disabled, so it cannot
          // be chosen twice.
          MenuItem.Checked = check;
          MenuItem.Enabled = !check;
        }
      }
      else
      {
        // Happens for an instance that subscribed but never received a menu item.
        _log.ErrorFormat("Property 'MenuItem' not set! Could not change its state 'Checked' to '{0}'.", check);
      }
    }

    #endregion Command: Execute Event

    #region Helpers

    private void SetSubItemsVisible(bool visible_)
    {
      // Reached only when MenuItem is set; every drop-down entry is cast to ToolStripMenuItem.
      foreach (ToolStripMenuItem subItem in MenuItem.DropDownItems)
      {
        subItem.Visible = visible_;
      }
    }

    #endregion Helpers

    #region Properties Get & Set

    public ToolStripMenuItem MenuItem
    {
      private get;
      set;
    }

    public EDeviceIconSize CommandTargetValue
    {
      get;
      private set;
    }

    public void SetDestinationValue(EDeviceIconSize activationPoperty_)
    {
      CommandTargetValue = activationPoperty_;
    }

    #endregion Properties Get & Set

    #region Data
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ViewShowDeviceSelectionCommand));
    #endregion Data
  }
}
