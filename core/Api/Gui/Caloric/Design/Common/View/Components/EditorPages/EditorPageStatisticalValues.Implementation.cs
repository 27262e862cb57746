/*
 * Builds the statistical values editor page: a navigation button and a table whose rows hold one
 * date editor and fourteen monthly value editors. Construction only creates the table and the
 * editor objects. PostCreateControls, which runs later, creates each editor's controls and then
 * sets their title texts from the localization node, with layout suspended while it does so.
 * Activate simulates a click on the page's own navigation button.
 */
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;
using System;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages
{
	public sealed partial class EditorPageStatisticalValues
	{
		/// <summary>
		/// Supplies the button text and all row title texts; it is created with the page, so it is
		/// ready before InitInstance runs.
		/// </summary>
		readonly ISummaryEditorPageStatisticalValuesProviderNode	_mlaNode = new SummaryEditorPageStatisticalValuesProviderNode();

		#region Ctor

		public EditorPageStatisticalValues (IOemDesign oemDesign_) : base (oemDesign_)
		{
			InitInstance ();
		}

		#endregion
		#region Private methods

		void InitInstance ()
		{
			{
				CreateNavigationButton ();
				CreateTableWithEditors ();
			}
		}
		void CreateNavigationButton ()
		{
			// The help page number is the sum of the range and specific numbers, and Editor = this
			// ties the button back to this page.
			_navigationButton = new NavigationButtonStatisticalValues (Design, HelpPageRangeNumber + HelpPageSpecificNumber) { Editor = this, Text = _mlaNode.Button.Text };
		}
		void CreateTableWithEditors ()
		{
			// The table gets 15 rows, and its first column has a fixed absolute width of 255.
			CreateTable (15);
			Table.ColumnStyles [0] = new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Absolute, 255f);


			// The table is added to the page before the editors are placed into it; the 15 here
			// must match the row count given to CreateTable.
			Controls.Add (Table);		CreateEditors (15);
		}
		void CreateEditors (int rowCount_)
		{
			// rowNo is pre-incremented, so the editors occupy rows 1 to 15 and row 0 gets no
			// editor here.
			int		rowNo = 0;
			{
				_dateOfLastMonthEnd = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth01 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth02 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth03 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth04 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth05 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth06 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth07 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth08 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth09 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth10 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth11 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth12 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth13 = new LabelEditor (Design, Table, ++rowNo, 0);
				_statisticValueMonth14 = new LabelEditor (Design, Table, ++rowNo, 0);


			}
			// After the 15 editors rowNo is 15; adding or removing an editor without changing both
			// literal 15s makes construction throw an AggregateException that names both counts.
			if (rowNo != rowCount_)
			{
				string text = string.Format ("Row count {0} != {1}", rowNo, rowCount_);
				throw new AggregateException (text);
			}
		}

		#endregion
		#region Inherited from EditorPageBase

		public override void PostCreateControls (object sender_, EventArgs evArgs_)
		{
			base.PostCreateControls (sender_, evArgs_);
			// Suspending layout keeps the page from re-laying out after each of the fifteen
			// control creations and title changes.
			SuspendLayout ();
			{
				CreateAllControls (sender_, evArgs_);
				// Titles are set only after every editor's controls have been created.
				SetTitleTextOfAllControls ();
			}
			ResumeLayout ();
		}
		void CreateAllControls (object sender_, EventArgs evArgs_)
		{
			// Every editor receives the same sender and event args that were passed to
			// PostCreateControls.
			_dateOfLastMonthEnd.CreateControls (sender_, evArgs_);
			_statisticValueMonth01.CreateControls (sender_, evArgs_);
			_statisticValueMonth02.CreateControls (sender_, evArgs_);
			_statisticValueMonth03.CreateControls (sender_, evArgs_);
			_statisticValueMonth04.CreateControls (sender_, evArgs_);
			_statisticValueMonth05.CreateControls (sender_, evArgs_);
			_statisticValueMonth06.CreateControls (sender_, evArgs_);
			_statisticValueMonth07.CreateControls (sender_, evArgs_);
			_statisticValueMonth08.CreateControls (sender_, evArgs_);
			_statisticValueMonth09.CreateControls (sender_, evArgs_);
			_statisticValueMonth10.CreateControls (sender_, evArgs_);
			_statisticValueMonth11.CreateControls (sender_, evArgs_);
			_statisticValueMonth12.CreateControls (sender_, evArgs_);
			_statisticValueMonth13.CreateControls (sender_, evArgs_);
			_statisticValueMonth14.CreateControls (sender_, evArgs_);
		}
		void SetTitleTextOfAllControls ()
		{
			// Each editor is assigned to this heading variable so that its Title can be reached.
			ILabelEditorHeading heading;
			// The date row gets its own title text; every monthly row gets the same one.
			heading = DateOfLastMonthEnd;	heading.Title.Text = _mlaNode.DateOfLastMonthEnd.Text;
			heading = StatisticValueMonth01;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth02;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth03;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth04;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth05;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth06;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth07;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth08;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth09;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth10;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth11;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth12;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth13;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;
			heading = StatisticValueMonth14;	heading.Title.Text = _mlaNode.StatisticValueMonth.Text;

		}
		/// <summary>
		/// Activating the page goes through the same click path as a user pressing its navigation
		/// button.
		/// </summary>
		public override void Activate ()
		{
			_navigationButton.PerformClick ();
		}

		#endregion
	}
}
