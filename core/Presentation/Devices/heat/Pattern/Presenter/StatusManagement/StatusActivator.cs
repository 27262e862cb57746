/*
 * Base for a heat view's status logic. It keeps the enabled state of header, navigator, workspace,
 * footer, menu and toolbar controls in step with data, plugin interaction and channel flags. The
 * constructor reads the parameter description option and subscribes to program settings updates
 * and to the form's Activated event. UnregisterEventHandler, also run by the finalizer, removes
 * those subscriptions. RefreshStatus does nothing until a subclass sets IsInitialized, and it
 * refreshes the footer before the menu bar and toolbar, which copy the footer's states.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;
using Taldetec.Framework;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.StatusManagement
{
  public abstract class StatusActivator : StatusBase
  {
    /// <summary>
    /// Subscribed to UpdateProgramSettings in the constructor, so subclasses decide how a changed
    /// setting is applied.
    /// </summary>
    protected abstract void ViewPropertyGridShowDescription( object sender_, ProgramSettingsEventArgs evArgs_ );
    
    #region Properties
    
    protected bool IsSelectedConfigDeviceNavigation { get; set; }
    protected bool HasRadioSettings { get; set; }
    protected bool ShowPropertyGridDescription { get; set; }
    protected IHeatView View { get; private set; }
    protected bool IsInitialized { get; set; }
    
    #endregion

    /// <summary>
    /// Reads settings before subscribing, so ShowPropertyGridDescription is already set when the
    /// first update or activation can arrive.
    /// </summary>
    protected StatusActivator( IHeatView view_ ) 
    {
      if( view_ == null )
      {
        throw new ArgumentNullException("view_");
      }
      View = view_;
      InitializeProperties();
      RegisterEventHandler();
    }

    private void InitializeProperties()
    {
      ProgramSettings progSettings = FrameworkManager.Inst.ReadProgramSettings();
      ShowPropertyGridDescription = progSettings.OptShowParameterDescription;
    }

    private void RegisterEventHandler()
    {
      EventManager.UpdateProgramSettings += ViewPropertyGridShowDescription;
      RegisterViewEventHandler();
    }

    private void RegisterViewEventHandler()
    {
      // Activated is hooked only if the form exists at construction time; a form assigned later is
      // not hooked here.
      if ( View != null && View.Form != null )
      {
        View.Form.Activated += ViewActivated;
      }
    }

    ~StatusActivator()
    {
      UnregisterEventHandler();
    }

    public override void UnregisterEventHandler()
    {
      UnregisterViewEventHandler();
      // Exceptions while unsubscribing are swallowed so that base.UnregisterEventHandler still
      // runs.
      try
      {
        EventManager.UpdateProgramSettings -= ViewPropertyGridShowDescription;
      }
      catch { }
      base.UnregisterEventHandler();
    }

    private void UnregisterViewEventHandler()
    {
      if ( View != null && View.Form != null )
      {
        try
        {
          View.Form.Activated -= ViewActivated;
        }
        catch { }
      }
    }
    
    /// <summary>
    /// Called off the GUI thread, it queues itself on the GUI thread and returns. A
    /// NullReferenceException in any step skips the remaining steps without reporting anything.
    /// </summary>
    protected virtual void RefreshStatus()
    {
      if ( !IsInitialized ) return;

      if( !InvokeHelper.ThreadIsGuiThread() )
      {
        InvokeHelper.InvokeOnGuiThread( RefreshStatus );
        return;
      }

      try
      {
        RefreshViewGeneral();
        RefreshViewHeader();
        RefreshViewNavigation();
        RefreshViewWorkspace();
        RefreshViewFooter();
        RefreshViewMenubar();
        RefreshViewToolbar();
      }
      catch ( NullReferenceException )
      {
      }
    }

    private void RefreshViewGeneral()
    {
      if ( View == null || View.Form == null ) return;
      // Skips a form being torn down, so the close button is not touched after disposal.
      if ( View.Form.Disposing || View.Form.IsDisposed ) return;

      bool inAction = HasInteractionWithPlugin;
      View.IsDeviceInteraction = inAction;
      View.EnableCloseButton( !inAction );
    }

    private void RefreshViewHeader()
    {
      if ( View != null 
        && View.Header != null
        && View.Header.LogicalDevice != null ) View.Header.LogicalDevice.Enabled 
                                                = HasData && !HasInteractionWithPlugin;
    }

    private void RefreshViewNavigation()
    {
      if ( View != null 
        && View.Workspace != null
        && View.Workspace.Navigator != null
        && View.Workspace.Navigator.ParameterSettings != null) View.Workspace.Navigator.ParameterSettings.Enabled 
                                                              = HasData;
    }

    private void RefreshViewWorkspace()
    {
      if ( View != null 
        && View.Workspace != null 
        && View.Workspace.ParameterSettings != null)
      {
        View.Workspace.ParameterSettings.Enabled = HasData 
                                                && IsSelectedConfigDeviceNavigation 
                                                && !HasInteractionWithPlugin;

        if ( View.Workspace.ParameterSettings.PropertyGrid != null )
        {
          View.Workspace.ParameterSettings.PropertyGrid.ShowDescription = ShowPropertyGridDescription;
        }
      }
    }

    private void RefreshViewFooter()
    {
      if ( View == null 
        || View.Footer == null ) return;

      // Reading the device needs no running plugin interaction and a channel that is both usable
      // and not in use.
      bool free = !HasInteractionWithPlugin && !IsCommunicationChannelInUse && IsCommunicationChannelUsable;

      if ( View.Footer.ReadDevice != null ) View.Footer.ReadDevice.Enabled = free;
      // Configuring also needs data and the configuration navigation entry to be selected.
      if ( View.Footer.ParamDevice != null ) View.Footer.ParamDevice.Enabled = HasData && IsSelectedConfigDeviceNavigation && free;
      if ( View.Footer.CloseView != null ) View.Footer.CloseView.Enabled = !HasInteractionWithPlugin;
    }

    /// <summary>
    /// Copies the footer states computed just before by RefreshViewFooter, so it must run after
    /// that method.
    /// </summary>
    private void RefreshViewMenubar()
    {
      if ( View != null 
        && View.MenuBar != null 
        && View.Footer != null )
      {
        if ( View.MenuBar.ReadDevice != null && View.Footer.ReadDevice != null ) View.MenuBar.ReadDevice.Enabled = View.Footer.ReadDevice.Enabled;
        if ( View.MenuBar.ParamDevice != null && View.Footer.ParamDevice != null ) View.MenuBar.ParamDevice.Enabled = View.Footer.ParamDevice.Enabled;
      }
    }

    private void RefreshViewToolbar()
    {
      if ( View != null 
        && View.ToolBar != null 
        && View.Footer != null )
      {
        // The ReadDevice button is assigned only when its state differs from the footer's, so an
        // unchanged state is not set again.
        if ( View.ToolBar.ReadDevice != null 
          && View.Footer.ReadDevice != null 
          && View.ToolBar.ReadDevice.Enabled != View.Footer.ReadDevice.Enabled ) View.ToolBar.ReadDevice.Enabled = View.Footer.ReadDevice.Enabled;

        if ( View.ToolBar.ParamDevice != null && View.Footer.ParamDevice != null ) View.ToolBar.ParamDevice.Enabled = View.Footer.ParamDevice.Enabled;
      }
    }
    
    /// <summary>
    /// Debug output is suppressed for this class and its subclasses unless they override it again.
    /// </summary>
    protected override void DebugWrite( MethodBase method_ )
    {
    }
    
    /// <summary>
    /// Refreshes on every activation, so state that changed while the form was inactive is shown
    /// when it regains focus.
    /// </summary>
    protected virtual void ViewActivated( object sender_, EventArgs evArgs_ )
    {
      RefreshStatus();
    }
  }
}
