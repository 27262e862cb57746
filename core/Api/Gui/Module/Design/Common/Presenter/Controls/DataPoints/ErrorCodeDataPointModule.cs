/*
 * Turns a numeric device error code into readable, localized text for a label editor and raises an
 * event when any known error is present. On each refresh, OnRefreshData reads the raw value and
 * passes it to GetEditorValue, which writes one line per recognized error bit plus a catch-all hex
 * line for leftover bits. GetStatusValue builds a short pointer to the error-code view when the
 * code overlaps AllErrorCodesMask. Assigning that text to ErrorStatus fires ShowErrorStatus only
 * when the text is non-empty.
 */
#region Usings

using System;
using Taldetec.Api.Gui.Design.Base;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;

#endregion

namespace Taldetec.Api.Gui.Module.Design.Common.Presenter.Controls.DataPoints
{
	using ml = Taldetec.Api.Gui.Common.ml;

	/// <summary>
	/// u-link: U-link errorcode.
	/// </summary>
	public sealed class ErrorCodeDataPointModule : Gui.Design.Base.Presenter.Controls.DataPoints.EditorDataPoint, IErrorCodeDataPoint
	{
		#region Constants
		// u-link
		const uint FlowDirectionIncorrectBit00 = 0x01U;
		const uint NotUsedBit01 = 0x02U;
		const uint OperatingHoursExceededBit02 = 0x04U;
		const uint HardwareFailureBit03 = 0x08U;
		const uint StoredFatalBit04 = 0x10U;
		const uint NotUsedBit05 = 0x20U;
		const uint SupplyFlowSensorBrokenBit06 = 0x40U;
		const uint SupplyFlowSensorShCrcBit07 = 0x80U;
		const uint ReturnFlowSensorBrokenBit08 = 0x100U;
		const uint ReturnFlowSensorShCrcBit09 = 0x200U;
		const uint NotUsedBit10 = 0x400U;
		const uint CommOptoTooOftenBit11 = 0x800U;
		const uint NotUsedBit12 = 0x1000U;
		const uint NotUsedBit13 = 0x2000U;
		const uint LowPowerBit14 = 0x4000U;
		const uint PowerOnResetBit15 = 0x8000U;
		const uint MicroControllerRAMBit16 = 0x10000U;
		const uint MicroControllerROMBit17 = 0x20000U;
		const uint DeviceNotInitBit18 = 0x40000U;
		const uint NotUsedBit19 = 0x80000U;
		const uint NotUsedBit20 = 0x100000U;
		const uint NotUsedBit21 = 0x200000U;
		const uint NotUsedBit22 = 0x400000U;
		const uint CommErrorWithModuleBit23 = 0x800000U;
		const uint NotUsedBit24 = 0x1000000U;
		const uint Lc1DefectBit25 = 0x2000000U;
		const uint Lc2DefectBit26 = 0x4000000U;
		const uint NotUsedBit27 = 0x8000000U;
		const uint NotUsedBit28 = 0x10000000U;
		const uint SabotageContactBit29 = 0x20000000U;
		const uint MagneticManipulationBit30 = 0x40000000U;
		const uint NotUsedBit31 = 0x80000000U;
		/// <summary>
		/// Used only by GetStatusValue to decide whether the short status message is produced; bits
		/// outside this mask never trigger it, even when GetEditorValue lists them.
		/// </summary>
		const uint AllErrorCodesMask = 0x6687CBDDU;                             // All errors.
		#endregion Constants

		#region Fields
		private string _errorStatus;
		#endregion Fields

		#region Properties
		/// <summary>
		/// Holds the last status text from GetStatusValue; only this class can set it.
		/// </summary>
		public string ErrorStatus
		{
			get { return _errorStatus; }
			private set
			{
				_errorStatus = value;
				// The value must not be null, because Equals is called on it; an empty string
				// updates the field without raising ShowErrorStatus.
				if (_errorStatus.Equals(string.Empty) == false)
				{
					this.InvokeShowErrorStatus(new EventArgs());
				}
			}
		}
		#endregion Properties

		#region Ctor
		public ErrorCodeDataPointModule(ILabelEditor editor_)
			: base(EDataItem.ErrorCode, editor_)
		{
			this.InitInstance();
		}
		#endregion //Ctor

		#region Methods

		#region Methods (init)
		private void InitInstance()
		{

		}
		#endregion Methods (init)

		#region Event
		/// <summary>
		/// Raised from the ErrorStatus setter each time a refresh yields a non-empty status, so
		/// subscribers can see it repeatedly for the same error.
		/// </summary>
		public event EventHandler<EventArgs> ShowErrorStatus;

		private void InvokeShowErrorStatus(EventArgs evArgs_)
		{
			// Copies the delegate to a local before the null check, so a subscriber removed
			// between the check and the call cannot cause a null invocation.
			EventHandler<EventArgs> handler = this.ShowErrorStatus;
			if (handler != null)
			{
				handler(this, evArgs_);
			}
		}
		#endregion  Event

		#region Static methods
		/// <summary>
		/// Returns a zero count and an empty string for a zero code; otherwise every bit is tested
		/// against the untouched input, and each recognized bit adds one newline-terminated line
		/// and increments lines_.
		/// </summary>
		public static string GetEditorValue(long errorCode_, out int lines_)
		{
			if (errorCode_ == 0)
			{
				lines_ = 0;
				return string.Empty;
			}

			long inputErrorCode = errorCode_;
			string editText = string.Empty;
			int lineCnt = 0;
			// Starts as the full code, and IsErrorCodeSet clears each recognized bit from it, so
			// afterwards it holds only bits that have no text of their own.
			long remainingErrorCode = errorCode_;

			// single errors.
			if (IsErrorCodeSet(inputErrorCode, FlowDirectionIncorrectBit00, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2001, "Flow direction incorrect.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, OperatingHoursExceededBit02, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2018, "Operating hours expired.") + Environment.NewLine;
				lineCnt++;
			}
			// Bit 3 has no text of its own, so it is shown with the generic error text.
			if (IsErrorCodeSet(inputErrorCode, HardwareFailureBit03, ref remainingErrorCode))
			{
				// The uint constant is formatted as eight hex digits, so this line reads like the
				// catch-all line but names just this bit.
				editText += string.Format(MultiLangBase<ml>.ml_string(2035, "Error 0x{0:X8}."), HardwareFailureBit03) + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, StoredFatalBit04, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2002, "Stored error, fatal error.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, SupplyFlowSensorBrokenBit06, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2033, "The supply flow sensor is broken.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, SupplyFlowSensorShCrcBit07, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2032, "Short-circuit on the supply flow sensor.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, ReturnFlowSensorBrokenBit08, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2026, "The return flow sensor is broken.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, ReturnFlowSensorShCrcBit09, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2025, "Short-circuit on the return flow sensor.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, CommOptoTooOftenBit11, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2003, "Communication over OPTO to often within month.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, LowPowerBit14, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2004, "Lowpower.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, PowerOnResetBit15, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2005, "Power-On-Reset.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, MicroControllerRAMBit16, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2006, "Error in micro controller RAM.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, MicroControllerROMBit17, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2007, "Error in micro controller ROM.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, DeviceNotInitBit18, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2008, "Device not initialized.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, CommErrorWithModuleBit23, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2034, "Communication error with module.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, Lc1DefectBit25, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2009, "LC1 defect.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, Lc2DefectBit26, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2010, "LC2 defect.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, SabotageContactBit29, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2011, "Error by sabotage contact, device has been manipulated.") + Environment.NewLine;
				lineCnt++;
			}
			if (IsErrorCodeSet(inputErrorCode, MagneticManipulationBit30, ref remainingErrorCode))
			{
				editText += MultiLangBase<ml>.ml_string(2012, "Error by magnetic manipulation (too heavy moderation in LCx).") + Environment.NewLine;
				lineCnt++;
			}
			// Leftover bits are reported together on one final line with no trailing newline. For
			// 0x41, bits 0 and 6 give two lines and nothing remains; for 0x402, neither bit is
			// handled, so the only line is "Error 0x00000402." and lines_ is 1.
			if (remainingErrorCode > 0)
			{
				string editorString = MultiLangBase<ml>.ml_string(2035, "Error 0x{0:X8}.");
				editText += string.Format(editorString, remainingErrorCode);
				lineCnt++;
			}
			lines_ = lineCnt;
			return editText;
		}

		/// <summary>
		/// The test uses errorCode_, which the caller never changes, while only the ref copy loses
		/// the bit, so checks stay independent of their order.
		/// </summary>
		private static bool IsErrorCodeSet(long errorCode_, long errorBit_, ref long remainingErrorCode_)
		{
			bool retVal = (errorCode_ & errorBit_) > 0;
			if (retVal)
			{
				remainingErrorCode_ = remainingErrorCode_ & ~errorBit_;
			}
			return retVal;
		}

		private string GetStatusValue(long errorCode_, out int lines_)
		{
			string editText = string.Empty;
			int lineCnt = 0;

			// Produces at most one line, so lines_ is either 0 or 1; the result is empty when no
			// masked bit is set.
			if ((errorCode_ & AllErrorCodesMask) != 0)
			{
				// Format argument {0} is a line break, which the fallback text leaves unused, and
				// {1} and {2} are the localized names of the view where the full error list
				// appears.
				editText = string.Format(MultiLangBase<ml>.ml_string(2017, @"One or more errors occured. See '{1}/{2}'."),
									   Environment.NewLine, MultiLangBase<Taldetec.Api.ml>.ml_string(44, "General"), MultiLangBase<Taldetec.Api.ml>.ml_string(45, "Error code"));
				lineCnt++;
			}
			lines_ = lineCnt;
			return editText;
		}
		#endregion

		#region EditorDataPoint overrides
		protected override void OnRefreshData()
		{
			// The base refresh runs first, and the guards below then stop the update when there is
			// no data object or it is not valid, leaving Value and ErrorStatus as they were.
			base.OnRefreshData();

			if (UdfObject == null) { return; }
			if (UdfObject.Valid == false) { return; }

			// Convert.ToInt64 accepts the boxed value whatever its numeric type, so the bit tests
			// always work on a long.
			long errorCode = Convert.ToInt64(UdfObject.Value);
			int lineCnt = 0;
			// The line counts from both helpers are collected but not used here.
			this.Value = GetEditorValue(errorCode, out lineCnt);
			lineCnt = 0;
			// Set after Value, so ShowErrorStatus subscribers see the detailed text already
			// updated.
			this.ErrorStatus = GetStatusValue(errorCode, out lineCnt);
		}
		#endregion
		#endregion
	}
}
