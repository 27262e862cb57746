using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using System;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints
{
	/// <summary>
	/// Support info flow between back-end data and this device's front-end controls.
	/// </summary>
	public class ErrCodeDataPoint : EditorDataPoint, IErrorCodeDataPoint
	{
		#region ================================================= Properties ==============================================

		/// <summary>
		/// Last translated status text; an empty or null value raises no event.
		/// </summary>
		private string _errorStatus;

		public event EventHandler<EventArgs> ShowErrorStatus;

		/// <summary>
		/// Error status text.
		/// </summary>
		public string ErrorStatus
		{
			get { return _errorStatus; }

			protected set
			{
				_errorStatus = value;

				// Handlers run only for non-empty text, so clearing the status never raises
				// ShowErrorStatus.
				if (string.IsNullOrEmpty(_errorStatus) == false)
				{
					InvokeShowErrorStatus(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Error status text provider.
		/// </summary>
		public IErrCodeTranslator ErrCodeTranslator
		{
			get
			{
				// Without a data item there is no translator, so callers must handle null.
				if (UdfObject == null)
				{
					return null;
				}
				else
				{
					// A data item that translates its own codes is used first; otherwise one
					// shared base translator is made once and reused.
					IErrCodeTranslator errCodeTranslator = UdfObject as IErrCodeTranslator;

					if (errCodeTranslator == null)
					{
						if (_errCodeTranslator == null)
						{
							_errCodeTranslator = new Taldetec.Data.ErrCodeTranslatorBase();
						}

						errCodeTranslator = _errCodeTranslator;
					}

					return errCodeTranslator;
				}
			}
		}

		private IErrCodeTranslator _errCodeTranslator = null;

		#endregion ============================================ Properties ===============================================

		#region ================================================= Constructor =============================================

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="editor_">The model data connected to this item.</param>
		/// <remarks><para>In general, the new object doesn't contain any back-end or front-end data upon return from this constructor.</para>
		///<para>It's best practice not to retain a reference to the editor argument.</para></remarks>
		public ErrCodeDataPoint(ILabelEditor editor_)
			: base(EDataItem.CurrentConditions, editor_)
		{
		}

		#endregion ========================================= Constructor ==========================================

		#region ================================================= Events ==================================================

		/// <summary>
		/// Raise the ShowErrorStatus event.
		/// </summary>
		private void InvokeShowErrorStatus(EventArgs evArgs_)
		{
			EventHandler<EventArgs> handler = ShowErrorStatus;

			// The handler is copied first, so a handler removed between the check and the call
			// cannot cause a null call.
			if (handler != null) handler(this, evArgs_);
		}

		#endregion ============================================= Events ==================================================

		#region ================================================= Update data =============================================

		/// <summary>
		/// Copy data from the meter to this DataPoint for display.
		/// </summary>
		protected override void OnRefreshData()
		{
			base.OnRefreshData();

			if (UdfObject == null) return;

			// Invalid or undefined values leave the shown text and status unchanged.
			if (UdfObject.Valid == false || UdfObject.Undefined == true) return;

			// The raw value is read as a 32-bit unsigned code and the same code feeds both the
			// text lines and the status text.
			uint n = Convert.ToUInt32(UdfObject.Value);
			int errorStatusLevel;
			Value = ErrCodeTranslator.GetTranslatedTextLines(n, out errorStatusLevel);
			// The status is set after Value, so ShowErrorStatus handlers already see the new text
			// lines.
			ErrorStatus = ErrCodeTranslator.GetTranslatedStatusText(n);
		}

		#endregion ============================================= Update data =============================================
	}
}
