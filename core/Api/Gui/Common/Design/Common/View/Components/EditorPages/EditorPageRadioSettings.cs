/*
 * Builds the radio settings page: a six-row table of label editors, one per radio or walk-by
 * setting, plus a navigation button carrying the help page number. The constructor creates the
 * table and the editors, and PostCreateControls creates each editor's controls and fills in their
 * localized titles. The editors are exposed as ILabelEditor properties, which is how
 * RfModeDataPoint and RfSystemDataPoint reach editor_.RfMode and editor_.RfSystem to show meter
 * data.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages
{
	/// <summary>
	/// Unlike the property grid pages, this page lays its content out in a table.
	/// </summary>
	public sealed class EditorPageRadioSettings : EditorPageBase, IEditorPageRadioSettings 
	{
		#region ================================================= Properties ==============================================

		/// <summary>
		/// Each property returns the LabelEditor field of the same name, so a data point bound to
		/// RfMode writes into the row built for _rfMode.
		/// </summary>
		public ILabelEditor RfMode { get { return _rfMode; } }

		public ILabelEditor RfSystem { get { return _rfSystem; } }

		public ILabelEditor WalkByTypeOfRead { get { return _walkByTypeOfRead; } }

		public ILabelEditor WalkByDelayDays { get { return _walkByDelayDays; } }

		public ILabelEditor WalkByHours { get { return _walkByHours; } }

		public ILabelEditor WalkByNoTransmission { get { return _walkByNoTransmission; } }

		#endregion ============================================ Properties ===============================================

		#region ================================================= Fields ==================================================

		/// <summary>
		/// One LabelEditor per table row, in the order they are built in InitInstance.
		/// </summary>
		private LabelEditor _rfMode;

		private LabelEditor _rfSystem;

		private LabelEditor _walkByTypeOfRead;

		private LabelEditor _walkByDelayDays;

		private LabelEditor _walkByHours;

		private LabelEditor _walkByNoTransmission;

		/// <summary>
		/// Help page base; 0 unless the constructor supplies another value.
		/// </summary>
		private int _helpFileJumpAddress = 0;

		#endregion ============================================ Fields ===================================================

		#region ================================================= Localization ============================================

		/// <summary>
		/// Access to text.
		/// </summary>
		readonly ISummaryEditorPageRadioSettingsProviderNode _mlaNode = new SummaryEditorPageRadioSettingsProviderNode();

		#endregion ============================================ Localization =============================================

		#region ================================================= Constructor =============================================

		public EditorPageRadioSettings(IOemDesign oemDesign_, int helpFileJumpAddress_)
			: base(oemDesign_)
		{
			// Set before InitInstance so the button's help number includes it; a base of 200 gives
			// 200 + 7 = 207.
			_helpFileJumpAddress = helpFileJumpAddress_;
			InitInstance();
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void InitInstance()
		{
			// Text buttons
			_navigationButton = new NavigationButtonRadioSettings(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
			{
				Editor = this,
				Text = _mlaNode.Button.Text,
			};

			// Pre-incremented before each editor is built, so the first editor is placed in row 1
			// and the sixth in row 6.
			int row = 0;
			// The same width of 0 is passed to every editor.
			int nominalWidth = 0;
			// The table is sized for six rows, matching the six editors built below.
			CreateTable(6);
			// The table is added to the page before the editors are placed into it.
			Controls.Add(Table);

			// Each editor receives the table and its row number, so the order of these lines fixes
			// the order of the rows on screen.
			_rfMode						= new LabelEditor(Design, Table, ++row, nominalWidth);
			_rfSystem					= new LabelEditor(Design, Table, ++row, nominalWidth);
			_walkByTypeOfRead			= new LabelEditor(Design, Table, ++row, nominalWidth);
			_walkByDelayDays			= new LabelEditor(Design, Table, ++row, nominalWidth);
			_walkByHours				= new LabelEditor(Design, Table, ++row, nominalWidth);
			_walkByNoTransmission		= new LabelEditor(Design, Table, ++row, nominalWidth);

			// Ensures the number of editors built matches the six rows passed to CreateTable;
			// adding or removing an editor without updating both counts throws here.
			if (row != 6) throw new AggregateException(string.Format("Row count {0} != {1}", row, 6));
		}

		#endregion =========================================== Constructor ===========================================

		#region ================================================= Create ==================================================

		/// <summary>
		/// Event to finish control creation.
		/// </summary>
		public override void PostCreateControls(Object sender_, EventArgs evArgs_)
		{
			// Base creation runs before any editor controls are created.
			base.PostCreateControls(sender_, evArgs_);

			// Layout is suspended while six editors create their controls and get titles, so the
			// page lays out once at ResumeLayout.
			SuspendLayout();

			// Each editor's controls are created before any title text is assigned below.
			_rfMode.CreateControls(sender_, evArgs_);
			_rfSystem.CreateControls(sender_, evArgs_);
			_walkByTypeOfRead.CreateControls(sender_, evArgs_);
			_walkByDelayDays.CreateControls(sender_, evArgs_);
			_walkByHours.CreateControls(sender_, evArgs_);
			_walkByNoTransmission.CreateControls(sender_, evArgs_);

			// These properties return the same LabelEditor fields, so each title goes to the
			// editor just created above.
			RfMode.Title.Text = _mlaNode.RfMode.Text;
			RfSystem.Title.Text = _mlaNode.RfSystem.Text;
			WalkByTypeOfRead.Title.Text = _mlaNode.WalkbyTypeOfRead.Text;
			WalkByDelayDays.Title.Text = _mlaNode.WalkbyDelayDays.Text;
			WalkByHours.Title.Text = _mlaNode.WalkbyHours.Text;
			WalkByNoTransmission.Title.Text = _mlaNode.WalkbyNoTransmission.Text;

			// Resumes the layout suspended above, after all editors are created and titled.
			ResumeLayout();
		}

		#endregion ============================================= Create ==================================================

		#region ================================================= Control ==================================================

		/// <summary>
		/// When this editor is selected by the user, change the navigation button appearance.
		/// </summary>
		public override void Activate()
		{
			// Selection reuses the button's click path, as if the user had clicked the button.
			_navigationButton.PerformClick();
		}

		#endregion ============================================== Control ================================================

		#region ================================================== Help ====================================================

		/// <summary>
		/// The button's help number is this base plus the fixed offset of 7.
		/// </summary>
		public int HelpPageRangeNumber { get { return _helpFileJumpAddress; } }

		public int HelpPageSpecificNumber { get { return 7; } }

		#endregion ================================================= Help ====================================================

	}
}
