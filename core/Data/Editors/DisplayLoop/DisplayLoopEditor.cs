/*
 * Provides a drop-down editor for a byte-array data item that is edited through a display mask.
 * EditValue follows the same sequence as the other editors: get the service, call Start, open the
 * drop-down, read Value, then call End. Start hands the item's bytes to the inner control. The
 * static Dataselect event rebuilds the array from the current bytes and the mask, stores it in the
 * item, and closes the drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.DisplayLoop
{
  public class DisplayLoopEditor : UITypeEditor
  {
    public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_)
    {
      // With a null provider or no editor service, value_ is returned untouched.
      if (provider_ != null)
      {
        var iEdSvc = (IWindowsFormsEditorService)provider_.GetService(typeof(IWindowsFormsEditorService));
        if (iEdSvc == null)
        {
          return value_;
        }

        using (DisplayLoopUI displayLoopUI = new DisplayLoopUI())
        {
          // Exceptions are swallowed, so a failure in Start or the drop-down leaves value_ as it
          // was.
          try
          {
            displayLoopUI.Start(iEdSvc, value_);
            iEdSvc.DropDownControl(displayLoopUI);
            // Value is null when value_ was not a DataItemByteArray, and in that case null is
            // returned.
            value_ = displayLoopUI.Value;
            displayLoopUI.End();
            }
          catch
          { }
          }
        }
      return value_;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    private class DisplayLoopUI : Control
    {
      private readonly DisplayLoopControl _displayLoopControl;

      private IWindowsFormsEditorService _editorService;

      private DataItemByteArray _value;

      public DisplayLoopUI()
      {
        _displayLoopControl = new DisplayLoopControl();
        InitializeComponent();
        Size = _displayLoopControl.Size;
      }

      public object Value
      {
        get { return _value; }
      }

      public void End()
      {
        _editorService = null;
        _value = null;
      }

      protected override void Dispose(bool disposing_)
      {
        if (disposing_)
        {
          EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
          EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
        }
        base.Dispose(disposing_);
      }

      /// <summary>
      /// Each instance subscribes to the static events here, and Dispose unsubscribes so the
      /// disposed control is no longer referenced.
      /// </summary>
      private void InitializeComponent()
      {
        EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;
        EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;

        Controls.Add(_displayLoopControl);
      }

      private void EventHandlerEditorsCloseEditor(object sender_, EventArgs evArgs_)
      {
        if (_editorService != null)
        {
          _editorService.CloseDropDown();
        }
      }

      private void EventHandlerEditorsDataselect(object sender_, EventArgs evArgs_)
      {
        if (_value != null)
        {
          var displayLoopMask = _displayLoopControl.GetDisplayMask();
          // The stored array is read before the new one is built, so CreateNewArrayWithTimeOuts
          // receives the old bytes together with the mask.
          byte[] currentDisplayLoop = _value.ItemValue;

          byte[] newDisplayLoop = DisplayLoopMapping.CreateNewArrayWithTimeOuts(currentDisplayLoop, displayLoopMask);
          // The result is assigned through Value rather than ItemValue.
          _value.Value = newDisplayLoop;

          _editorService.CloseDropDown();
        }
      }

      public void Start(IWindowsFormsEditorService edSvc_, object valueIn_)
      {
        _editorService = edSvc_;
        // A value of any other type leaves _value null, and the control is not initialised.
        _value = valueIn_ as DataItemByteArray;

        if (_value != null)
        {
          _displayLoopControl.SetDisplayMask(_value.ItemValue);
          _displayLoopControl.SetDefaultFocus();
        }
      }
    }
  }
}
