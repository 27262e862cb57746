using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints
{
	/// <summary>
	/// Support info flow between back-end data and this device's front-end controls.
	/// </summary>
	public sealed class RfModeDataPoint : EditorDataPoint
	{
		#region ================================================= Constructor =============================================

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="editor_">The model data connected to this item.</param>
		/// <remarks><para>In general, the new object doesn't contain any back-end or front-end data upon return from this constructor.</para>
		///<para>It's best practice not to retain a reference to the editor argument.</para></remarks>
		public RfModeDataPoint(IEditorPageRadioSettings editor_)
			: base(EDataItem.RadioSetup, EDataItem.RadioMode, editor_.RfMode)
		{
		}

		#endregion ========================================= Constructor ==========================================

		#region ================================================= Update data =============================================

		/// <summary>
		/// Copy data from the meter to this DataPoint for display.
		/// </summary>
		protected override void OnRefreshData()
		{
			base.OnRefreshData();

			if (UdfObject == null) return;

			// An invalid item leaves the last shown mode text in place.
			if (UdfObject.Valid == false) return;

			// The native radio setup value is turned into readable mode text.
			Value = AmrOmsConverter.RadioMode(Native);
		}

		#endregion ============================================= Update data =============================================
	}
}
