/*
 * Provides a drop-down property editor for an integer data item. EditValue gets the Windows Forms
 * editor service and builds a KStufe202UI, then opens it only when Start accepts the value. While
 * it exists, the UI listens to the static EventHandlerEditors events: Dataselect writes the
 * entered level into the item and closes the drop-down, and CloseEditor just closes it. Dispose
 * removes these handlers, so the using block keeps a discarded UI from reacting to later events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors.HeatingDeviceValues
{
	public class KStufe202Editor : UITypeEditor
	{
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(KStufe202Editor));

		public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_)
		{
			if (value_ == null)
			{
				value_ = new object();
			}

			if (provider_ != null)
			{
				var editorService = (IWindowsFormsEditorService)provider_.GetService(typeof(IWindowsFormsEditorService));
				if (editorService == null)
				{
					return value_;
				}

				using (var ui = new KStufe202UI())
				{
					try
					{
						// Start returns true only for a weighting-factor item whose collection
						// holds a pulse-input bit enum; otherwise no drop-down is shown.
						if (ui.Start(editorService, value_))
						{
							editorService.DropDownControl(ui);
							// Value is the same item instance passed to Start, changed in place by
							// the Dataselect handler.
							value_ = ui.Value;
						}

						ui.End();
					}
					catch (System.Exception ex)
					{
						// Any failure is logged at info level, and the current value_ is returned.
						_log.Info("Editor-Exception", ex);
					}
				}
			}

			return value_;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		private class KStufe202UI : Control
		{
			private IWindowsFormsEditorService _editorService;
			private DataItemInteger _value;
			public object Value { get { return _value; } }

			public KStufe202UI()
			{
				InitializeComponent();

				// The inner control already exists here because field initializers run before the
				// constructor body.
				Size = _enterKStufe202Control.Size;
			}

			private readonly EnterKStufe202Control _enterKStufe202Control = new EnterKStufe202Control();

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
				Controls.Add(_enterKStufe202Control);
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
				// _value is null before Start and after End, so Dataselect events raised at those
				// times are ignored.
				if (_value != null)
				{
					_value.Value = _enterKStufe202Control.KStufe202;
					_editorService.CloseDropDown();
				}
			}

			public bool Start(IWindowsFormsEditorService edSvc_, object valueIn_)
			{
				_editorService = edSvc_;
				_value = valueIn_ as DataItemInteger;
				if (_value == null)
				{
					return false;
				}

				var res = false;
				// The entered value is preset before the checks below, whether or not they
				// succeed.
				_enterKStufe202Control.KStufe202 = _value.ItemValue;

				var k20X = _value as DataItemWeightingFactorK20xBase;
				if (k20X != null)
				{
					DataItemCollection itemCollection = k20X.ItemCollection;
					if (itemCollection != null)
					{
						var dataItemBitEnum = itemCollection.FindAnyOf<DataItemBitEnum>(EDataItem.PluseIn1, EDataItem.PluseIn2);
						if (dataItemBitEnum != null)
						{
							// A bit enum without a Value counts as 0, and only 1 switches the
							// control to dual-sensor mode.
							var v = 0;
							if (dataItemBitEnum.Value != null)
							{
								v = dataItemBitEnum.ItemValue;
							}

							_enterKStufe202Control.SetIsDualSensor((v == 1));
							res = true;
						}
					}
				}

				return res;
			}

		}
	}
}
