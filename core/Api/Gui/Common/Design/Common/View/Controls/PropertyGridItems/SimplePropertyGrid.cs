using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase;
using Taldetec.Api.Gui.Design.Base.View.Container;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase;
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Controls.PropertyGridItems
{
	/// <summary>
	/// A property grid used as the content of an editor page.
	/// </summary>
	public sealed class SimplePropertyGrid : PropertyGridControlBase
	{
		#region ================================================ Constructor ==============================================

		/// <summary>
		/// Class instance constructor.
		/// </summary>
		/// <param name="oemDesign_">Instance of a manufacturer's set of GUI components</param>
		public SimplePropertyGrid(Taldetec.Api.Oem.IOemDesign oemDesign_)
			: base(oemDesign_)
		{
			// Construction is only half done here; the rest runs in PostInitialize once the grid
			// gets a parent container.
			InitInstance();
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void InitInstance()
		{
			// Register event handler to finish creation after parent container is available
			ParentChanged += new EventHandler(PostInitialize);
		}

		#endregion ============================================= Constructor ==============================================
	}
}
