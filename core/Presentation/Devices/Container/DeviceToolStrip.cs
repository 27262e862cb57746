/*
 * Tool strip holding two action buttons, one to read the device and one to set its parameters, all
 * built, configured and added in the constructor. The protected fields let subclasses reach the
 * concrete buttons, while IDeviceToolStrip hands out only their common base interface. The merge
 * settings apply when this strip is merged into another one.
 */
using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Common.Controls.ToolBarItems;
using Taldetec.Presentation.Common.Controls.ToolBarItems.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
  using System.Windows.Forms;
  //***************************************************************************
  // [06.03.2015] Created
  //***************************************************************************
  internal class DeviceToolStrip : CommonToolStrip, Interfaces.IDeviceToolStrip
  {
    //.........................................................................
    // [09.02.2015] Changed
    protected ActionButtonReadDevice ReadDevice;
    //.........................................................................
    // [09.02.2015] Changed
    protected ActionButtonParamDevice ParamDevice;
    //.........................................................................
    ICommonToolStripButtonBase Interfaces.IDeviceToolStrip.ReadDevice
    {
      get { return ReadDevice; }
    }
    //.........................................................................
    ICommonToolStripButtonBase Interfaces.IDeviceToolStrip.ParamDevice
    {
      get { return ParamDevice; }
    }
    //-------------------------------------------------------------------------
    internal DeviceToolStrip()
    {
      InitInstance();
    }
    //.........................................................................
    private void InitInstance()
    {
      // Layout is suspended while the buttons are created, set up and added, so the strip lays out
      // only once at the end.
      SuspendLayout();

      CreateInternalControls();
      InitializeInternalControls();
      IntegrateInternalControls();

      ResumeLayout();
    }
    //.........................................................................
    private void CreateInternalControls()
    {
      ReadDevice = new ActionButtonReadDevice();
      ParamDevice = new ActionButtonParamDevice();
    }
    //.........................................................................
    private void InitializeInternalControls()
    {
      InitializeActionMenuItem();
    }
    //.........................................................................
    private void InitializeActionMenuItem()
    {
      // These are the merge settings ToolStripManager uses when this strip is merged: both buttons
      // use Replace, the read button gets index 7 and the parameter button 8.
      ReadDevice.MergeAction = MergeAction.Replace;
      ReadDevice.MergeIndex = 7;

      ParamDevice.MergeAction = MergeAction.Replace;
      ParamDevice.MergeIndex = 8;
    }
    //.........................................................................
    private void IntegrateInternalControls()
    {
      // The buttons are added in display order, read first, and only after their merge settings
      // are set.
      Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ReadDevice, ParamDevice });
    }
  }
}
