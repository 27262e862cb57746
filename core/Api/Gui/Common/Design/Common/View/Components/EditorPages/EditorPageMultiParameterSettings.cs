/*
 * Builds an editor page whose whole content is a property grid, plus a navigation button that
 * selects the page and carries its help page number. The constructor stores the help base, then
 * creates the button and the grid. PostCreateControls later runs the grid's own creation, docks it
 * and adds it to the page. Activate selects the page by clicking its button.
 */
using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Common.View.Controls.PropertyGridItems;
using Taldetec.Api.Gui.Design.Base.View.Container;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages
{
	/// <summary>
	/// Unlike the radio settings page, this page holds no table; its only content control is the
	/// grid exposed through PropertyGrid.
	/// </summary>
	public sealed class EditorPageMultiParameterSettings : EditorPageBase, IEditorPageMultiParameterSettings
	{
		#region ================================================= Properties ==============================================

		/// <summary>
		/// Returns the same SimplePropertyGrid built in InitInstance, so callers fill and query the
		/// grid that PostCreateControls later docks on the page.
		/// </summary>
		public IPropertyGridControlBase PropertyGrid { get { return _propertyGrid; } }

		#endregion ============================================ Properties ===============================================

		#region ================================================= Fields ==================================================

		private SimplePropertyGrid _propertyGrid;

		/// <summary>
		/// Base of the help page number; stays 0 unless the constructor is given another value.
		/// </summary>
		private int _helpFileJumpAddress = 0;

		#endregion ============================================ Fields ===================================================

		#region ================================================= Localization ============================================

		/// <summary>
		/// Access to text.
		/// </summary>
		readonly ISummaryEditorPageMultiParameterSettingsProviderNode _mlaNode = new SummaryEditorPageMultiParameterSettingsProviderNode();

		#endregion ============================================ Localization =============================================

		#region ================================================= Constructor =============================================

		public EditorPageMultiParameterSettings(IOemDesign oemDesign_, int helpFileJumpAddress_)
			: base(oemDesign_)
		{
			// Must be stored before InitInstance, because the button built there reads
			// HelpPageRangeNumber; passing 1000 gives the button 1000 + 17 = 1017, while the
			// reverse order would give 0 + 17 = 17.
			_helpFileJumpAddress = helpFileJumpAddress_;
			InitInstance();
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void InitInstance()
		{
			// The button gets this page as its Editor and takes its caption from the localized
			// text node.
			_navigationButton = new NavigationButtonMultiParameterSettings(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
			{
				Editor = this,
				Text = _mlaNode.Button.Text,
			};

			// No table layout is used here; the grid takes the page's space instead.
			Table = null;

			// The grid is only constructed here and is not yet a child of the page.
			_propertyGrid = new SimplePropertyGrid(Design);
		}

		#endregion =========================================== Constructor ===========================================

		#region ================================================= Create ==================================================

		/// <summary>
		/// Event to finish control creation.
		/// </summary>
		public override void PostCreateControls(Object sender_, EventArgs evArgs_)
		{
			// Base creation runs first, then the grid's own controls are created before it is
			// placed.
			base.PostCreateControls(sender_, evArgs_);

			_propertyGrid.CreateControls(sender_, evArgs_);

			// Fill makes the grid take the whole client area of the page.
			_propertyGrid.Dock = DockStyle.Fill;

			// Adding the grid sets its parent, which raises ParentChanged and runs the
			// PostInitialize handler that SimplePropertyGrid registers in its constructor.
			Controls.Add(_propertyGrid);

			// Called last, once the grid is created, docked and parented.
			_propertyGrid.AddFormDeactivateHandler();
		}

		#endregion ============================================= Create ==================================================

		#region ================================================= Control ==================================================

		/// <summary>
		/// When this editor is selected by the user, change the navigation button appearance.
		/// </summary>
		public override void Activate()
		{
			// Selection goes through the button's click, so activation follows the same path as a
			// user clicking the button.
			_navigationButton.PerformClick();
		}

		#endregion ============================================== Control ================================================

		#region ================================================== Help ====================================================

		/// <summary>
		/// Help numbers are the constructor's base plus the fixed offset below.
		/// </summary>
		public int HelpPageRangeNumber { get { return _helpFileJumpAddress; } }

		public int HelpPageSpecificNumber { get { return 17; } }

		#endregion ================================================= Help ====================================================

	}
}
