/*
 * Offers a drop-down property editor for an integer threshold. EditValue always opens a
 * LeakageDetectionUI once the editor service is found, and it swallows every exception without
 * logging. The UI wraps a LeakageDetectionControl and listens to the static EventHandlerEditors
 * events: Dataselect stores the control's threshold in the item and closes the drop-down, and
 * CloseEditor only closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.LeakageDetection
{
	public class LeakageDetectionEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_)
		{
			if (provider_ != null)
			{
				var editorService = (IWindowsFormsEditorService)provider_.GetService(typeof(IWindowsFormsEditorService));
				if (editorService == null)
				{
					return value_;
				}

				using (var ui = new LeakageDetectionUI())
				{
					try
					{
						// Start returns nothing, so the drop-down opens even when value_ is not a
						// DataItemInteger.
						ui.Start(editorService, value_);
						editorService.DropDownControl(ui);
						// Value is the item passed to Start, changed in place by Dataselect, or
						// null when value_ was not a DataItemInteger.
						value_ = ui.Value;
						// If an exception occurs, End is skipped, but disposal still removes the
						// event handlers.
						ui.End();
					}
					catch
					{
					}
				}
			}

			return value_;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		private class LeakageDetectionUI : Control
		{
			private readonly LeakageDetectionControl _leakageDetectionControl;
			private IWindowsFormsEditorService _editorService;
			private DataItemInteger _value;
			public object Value { get { return _value; } }

			public LeakageDetectionUI()
			{
				// The control must exist before InitializeComponent adds it and before its size is
				// copied.
				_leakageDetectionControl = new LeakageDetectionControl();
				InitializeComponent();

				Size = _leakageDetectionControl.Size;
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

			private void InitializeComponent()
			{
				EventHandlerEditors.Dataselect += EventHandlerEditorsDataselect;
				EventHandlerEditors.CloseEditor += EventHandlerEditorsCloseEditor;
				Controls.Add(_leakageDetectionControl);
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
				// _value is null before Start, after End, or for non-integer input, so the event
				// is then ignored.
				if (_value != null)
				{
					_value.Value = _leakageDetectionControl.GetThreshold();
					_editorService.CloseDropDown();
				}
			}

			public void Start(IWindowsFormsEditorService edSvc_, object valueIn_)
			{
				_editorService = edSvc_;
				_value = valueIn_ as DataItemInteger;
				if (_value != null)
				{
					// Seeding and focusing happen only when the value is a DataItemInteger.
					_leakageDetectionControl.SetThreshold(_value.ItemValue);
					_leakageDetectionControl.SetDefaultFocus();
				}
			}
		}
	}
}
