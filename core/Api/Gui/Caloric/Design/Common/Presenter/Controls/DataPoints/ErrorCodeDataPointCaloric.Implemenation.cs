/*
 * Turns an integer error code into two texts: a short list of fault names that becomes the editor
 * value, and a longer status text that is published through ShowErrorStatus when it is not empty.
 * OnRefreshData drives both. It stops unless the data object exists and is valid, then reads
 * Native and passes the same code to GetEditorValue and GetStatusValue. Each text is built by
 * testing bit masks, adding one line per matching mask, and the trailing line break is then
 * trimmed.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using System;

namespace Taldetec.Api.Gui.Caloric.Design.Common.Presenter.Controls.DataPoints
{
	public sealed class ErrorCodeDataPointCaloric : EditorDataPoint, IErrorCodeDataPoint
	{
		string		_errorStatus;

		#region event "ShowErrorStatus"

		public event EventHandler<EventArgs> ShowErrorStatus;

		#endregion
		#region Properties

		public string ErrorStatus
		{
			get { return _errorStatus; }
			// Any non-empty assignment raises ShowErrorStatus, even when the text is unchanged; a
			// null or empty value is stored without raising it.
			private set
			{
				_errorStatus = value;
				if (!string.IsNullOrEmpty (_errorStatus))	InvokeShowErrorStatus (new EventArgs ());
			}
		}

		#endregion
		#region Ctor

		public ErrorCodeDataPointCaloric (ILabelEditor editor_) : base (EDataItem.ERROR_CODE, editor_)
		{
			InitInstance ();
		}

		#endregion
		#region ErrorCodeDataPoint Members

		void InitInstance ()
		{
		}

		#endregion
		#region event invocation method "InvokeShowErrorStatus"

		void InvokeShowErrorStatus (EventArgs evArgs_)
		{
			if (ShowErrorStatus != null)	ShowErrorStatus (this, evArgs_);
		}

		#endregion
		#region private method "GetEditorValue()"

		/// <summary>
		/// The masks overlap: 30 covers bits 2, 4, 8 and 16, so code 6 gives a single temperature
		/// line, while code 3 gives two lines (not initialised, then temperature sensor error).
		/// </summary>
		string GetEditorValue (int errorCode_, out int lines_)
		{
			string	value = string.Empty;
			int		lines = 0;

			if ((errorCode_ & 1) > 0)
			{
				value += Taldetec.Api.Gui.Common.ml.ml_string (2013, "Device not initialised");
				value += System.Environment.NewLine;
				lines ++;
			}

			if ((errorCode_ & 30) > 0)
			{
				value += Taldetec.Api.Gui.Common.ml.ml_string (2014, "Temperature sensor error");
				value += System.Environment.NewLine;
				lines ++;
			}

			if ((errorCode_ & 32) > 0)
			{
				value += Taldetec.Api.Gui.Common.ml.ml_string (2015, "Memory error");
				value += System.Environment.NewLine;
				lines ++;
			}

			if ((errorCode_ & 16384) > 0)
			{
				value += Taldetec.Api.Gui.Common.ml.ml_string (2016, "Device has been opened");
				value += System.Environment.NewLine;
				lines ++;
			}

			lines_ = lines;

			// Every part ends with a line break, so cutting at the last one drops only the
			// trailing break; code 0 skips this and returns an empty string with lines_ set to 0.
			if (!string.IsNullOrEmpty (value))
			{
				int index = value.LastIndexOf (System.Environment.NewLine, StringComparison.Ordinal);
				value = value.Substring (0, index);
			}

			return value;
		}

		#endregion
		#region private method "GetStatusValue()"

		/// <summary>
		/// These masks differ from GetEditorValue: 61 covers bits 1, 4, 8, 16 and 32 but not 2, so
		/// code 2 gives only the low-temperature message, while code 3 gives that message plus the
		/// fatal error message.
		/// </summary>
		string GetStatusValue (int errorCode_, out int lines_)
		{
			string	value = string.Empty;
			int		lines = 0;

			if ((errorCode_ & 2) > 0)
			{
				value += CreateStatusMessageFatalErrorOnLowTemperature ();
				lines ++;

			}

			if ((errorCode_ & 61) > 0)
			{
				value += CreateStatusMessageFatalError ();
				lines ++;
			}

			if ((errorCode_ & 64) > 0)
			{
				value +=  CreateStatusMessageBatteryLow ();
				lines++;
			}

			if ((errorCode_ & 16384) > 0)
			{
				value += CreateStatusMessageManipulation ();
				lines ++;
			}

			lines_ = lines;

			if (!string.IsNullOrEmpty (value))
			{
				int index = value.LastIndexOf (System.Environment.NewLine, StringComparison.Ordinal);
				value = value.Substring (0, index);
			}

			return value;
		}
		string	CreateStatusMessageManipulation()
		{
			string msg = ml.ml_string(1194, "Device has been opened at @1");
			msg += System.Environment.NewLine;
			// If the startup time item is missing, a question mark replaces @1 so the message
			// still reads sensibly.
			DataItemValueBase dataItem = GetUdfObject (EDataItem.UINT_STARTUP_TIME, -1);
			if (dataItem != null)
			{
				msg = msg.Replace("@1", GetUdfValue (dataItem));
			}
			else
			{
				msg = msg.Replace("@1", "?");
			}
			return msg;
		}
		string	CreateStatusMessageBatteryLow()
		{
			string msg = ml.ml_string(1195, "The battery service life has expired. Remaining operating time: @1 @2.");
			msg += System.Environment.NewLine;
			DataItemValueBase dataItem = GetUdfObject (EDataItem.BYTE_REMAINING_BATTERY_SERVICE_LIFE, -1);
			// Without the data item the remaining time shows as 0; the singular unit is used only
			// for the exact text "1", so 0 and 12 both take the plural.
			string value = "0";
			if (dataItem != null)
			{
				value = GetUdfValue (dataItem);
			}
			msg = msg.Replace("@1", value);
			string unit = value == "1" ? Taldetec.Api.MultiLang.CommonMeasureUnits.Month : Taldetec.Api.MultiLang.CommonMeasureUnits.MonthPlural;
			msg = msg.Replace("@2", unit);
			return msg;
		}
		string	CreateStatusMessageFatalError()
		{
			string msg = ml.ml_string(1196, "A fatal error has occurred. The device must be replaced. Metering was stopped on @1.");
			msg += System.Environment.NewLine;
			DataItemValueBase dataItem = GetUdfObject (EDataItem.UINT_STOP_TIME, -1);
			if (dataItem != null)
			{
				msg = msg.Replace("@1", GetUdfValue (dataItem));
			}
			else
			{
				msg = msg.Replace("@1", "?");
			}
			return msg;
		}

		string	CreateStatusMessageFatalErrorOnLowTemperature()
		{
			string msg = ml.ml_string(1215, "A device fault has occurred. This has either been caused by the temperature being too low – under -15°C – or a faulty temperature sensor. The temperature-related message can be reset using the command \"Delete fault\". If the temperature sensor is faulty the device has to be replaced. –  Measurement was stopped on @1.");
			msg += System.Environment.NewLine;
			DataItemValueBase dataItem = GetUdfObject (EDataItem.UINT_STOP_TIME, -1);
			if (dataItem != null)
			{
				msg = msg.Replace("@1", GetUdfValue (dataItem));
			}
			else
			{
				msg = msg.Replace("@1", "?");
			}
			return msg;
		}
		#endregion
		#region virtual method

		protected override void OnRefreshData ()
		{
			base.OnRefreshData ();

			// A missing or invalid data object leaves both Value and ErrorStatus as they were.
			if (UdfObject == null)				return;
			if (!UdfObject.Valid)		return;

			int errorCode = Native;
			int lines = 0;
			Value = GetEditorValue (errorCode, out lines);
			lines = 0;
			// Value is set first; assigning ErrorStatus afterwards raises ShowErrorStatus only
			// when at least one status mask matched.
			ErrorStatus = GetStatusValue (errorCode, out lines);
		}

		#endregion
	}
}
