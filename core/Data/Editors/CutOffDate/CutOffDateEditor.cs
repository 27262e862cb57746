/*
 * Provides a drop-down property-grid editor for a cut-off date data item. EditValue gets the
 * Windows Forms editor service and creates a hidden host control. Start loads the item's flags and
 * date into the inner control, DropDownControl blocks until the drop-down closes, and then Value
 * is read and End clears the host's state. While the drop-down is open, the static Dataselect
 * event writes the chosen date back into the same item object and closes the drop-down;
 * CloseEditor closes it without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.CutOffDate
{
  public class CutOffDateEditor : UITypeEditor
  {
    public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_)
    {
      // Without a provider or an editor service, nothing is shown and the incoming value is
      // returned unchanged.
      if (provider_ == null)
      {
        return value_;
      }

      var iEdSvc = (IWindowsFormsEditorService)provider_.GetService(typeof(IWindowsFormsEditorService));
      if (iEdSvc == null)
      {
        return value_;
      }

      using (CutOffDateUI cutOffDateUI = new CutOffDateUI())
      {
        // Any exception from these steps is swallowed, and value_ keeps whatever it held when the
        // exception was thrown.
        try
        {
          cutOffDateUI.Start(iEdSvc, value_);
          iEdSvc.DropDownControl(cutOffDateUI);
          // Value is the same object passed in, already updated by the Dataselect handler, or null
          // when value_ was not a DataItemActualCutoffDateBase.
          value_ = cutOffDateUI.Value;
          cutOffDateUI.End();
          }
        catch
        { }
        }
      return value_;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    private class CutOffDateUI : Control
    {
      private readonly CutOffDateEditorControl _cutOffDateControl;

      private IWindowsFormsEditorService _editorService;

      private DataItemActualCutoffDateBase _value;

      public object Value
      {
        get { return _value; }
      }

      public CutOffDateUI()
      {
        _cutOffDateControl = new CutOffDateEditorControl();

        InitializeComponent();
        // The size is copied from the inner control, so the drop-down matches it.
        Size = _cutOffDateControl.Size;
      }

      public void End()
      {
        // Clearing both fields makes late Dataselect or CloseEditor events do nothing.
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
      /// Removing each handler before adding it keeps one subscription per instance even if this
      /// runs twice; Dispose removes them again.
      /// </summary>
      private void InitializeComponent()
      {
        EventHandlerEditors.Dataselect -= EventHandlerEditorsDataselect;
        EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;

        EventHandlerEditors.CloseEditor -= EventHandlerEditorsCloseEditor;
        EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;

        Controls.Add(_cutOffDateControl);
      }

      private void EventHandlerEditorsCloseEditor(object sender_, EventArgs eArgs_)
      {
        if (_editorService != null)
        {
          _editorService.CloseDropDown();
        }
      }

      private void EventHandlerEditorsDataselect(object sender_, EventArgs eArgs_)
      {
        // The value is null when the edited value had the wrong type or End already ran; then the
        // event neither writes nor closes.
        if (_value == null)
        {
          return;
        }

        _value.ItemValue = _cutOffDateControl.ActualCutOffDateForDevice;
        // Undefined follows the emptiness of the same date that was just stored.
        _value.Undefined = _cutOffDateControl.ActualCutOffDateForDevice.IsEmpty;

        EventHandlerEditorsCloseEditor(sender_, eArgs_);
      }

      public void Start(IWindowsFormsEditorService edSvc_, object value_)
      {
        _editorService = edSvc_;
        _value = value_ as DataItemActualCutoffDateBase;

        if (_value != null)
        {
          TaldetecDateTime cutoffDate;
          if (_value.Valid)
          {
            cutoffDate = new TaldetecDateTime(_value.ItemValue);
          }
          else
          {
            // An item that is not Valid is shown with a date built from -1 for year, month and
            // day.
            cutoffDate = new TaldetecDateTime(-1, -1, -1);
          }
          TaldetecDateTime currentDate = new TaldetecDateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

          _cutOffDateControl.DeviceDate = currentDate;
          _cutOffDateControl.IsCutoffVisible = _value.IsCutoffVisible;
          _cutOffDateControl.IsCutoffDisablingAllowed = _value.IsCutoffDisablingAllowed;
          _cutOffDateControl.IsSkipFirstDueDayAllowed = _value.IsSkipFirstDueDayAllowed;

          // With no ItemCollection, IsPermanentWalkBy keeps the inner control's own setting.
          if (_value.ItemCollection != null)
          {
            bool walkByPermanentFlag = _value.ItemCollection.IsWalkByPermanent();
            _cutOffDateControl.IsPermanentWalkBy = walkByPermanentFlag;
          }

          _cutOffDateControl.MonthlyWalkByModeState = _value.MonthlyWalkByModeState;
          _cutOffDateControl.ActualCutOffDateForDevice = cutoffDate;
          // PrintCutOffDateControl is called only after every property above has been assigned.
          _cutOffDateControl.PrintCutOffDateControl();

          _cutOffDateControl.SetDefaultFocus();
        }
      }
    }
  }
}
