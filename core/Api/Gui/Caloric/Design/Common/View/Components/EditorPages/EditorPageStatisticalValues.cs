/*
 * Holds the editors of a page that shows statistical values. There is one label editor for the
 * date of the last month end and fourteen for monthly statistic values, each kept in a private
 * field and exposed as a read-only ILabelEditor property. The page's help number is a range base
 * plus an offset, here 20000 + 6 = 20006.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages
{
	public sealed partial class EditorPageStatisticalValues : EditorPageBase, IEditorPageStatisticalValues
	{
		/// <summary>
		/// Each editor field is assigned once in CreateEditors and exposed read-only through the
		/// interface.
		/// </summary>
		LabelEditor	_dateOfLastMonthEnd;
		/// <summary>
		/// The getter returns the field itself, so it yields null if it is read before the field
		/// has been assigned.
		/// </summary>
		public ILabelEditor  DateOfLastMonthEnd		{ get { return _dateOfLastMonthEnd; } }

		/// <summary>
		/// The fourteen month slots run from 01 to 14 with two-digit suffixes; adding or removing
		/// one means adding or removing both the field and its property.
		/// </summary>
		LabelEditor	_statisticValueMonth01;
		public ILabelEditor  StatisticValueMonth01		{ get { return _statisticValueMonth01; } }

		LabelEditor	_statisticValueMonth02;
		public ILabelEditor  StatisticValueMonth02		{ get { return _statisticValueMonth02; } }

		LabelEditor	_statisticValueMonth03;
		public ILabelEditor  StatisticValueMonth03		{ get { return _statisticValueMonth03; } }

		LabelEditor	_statisticValueMonth04;
		public ILabelEditor  StatisticValueMonth04		{ get { return _statisticValueMonth04; } }

		LabelEditor	_statisticValueMonth05;
		public ILabelEditor  StatisticValueMonth05		{ get { return _statisticValueMonth05; } }

		LabelEditor	_statisticValueMonth06;
		public ILabelEditor  StatisticValueMonth06		{ get { return _statisticValueMonth06; } }

		LabelEditor	_statisticValueMonth07;
		public ILabelEditor  StatisticValueMonth07		{ get { return _statisticValueMonth07; } }

		LabelEditor	_statisticValueMonth08;
		public ILabelEditor  StatisticValueMonth08		{ get { return _statisticValueMonth08; } }

		LabelEditor	_statisticValueMonth09;
		public ILabelEditor  StatisticValueMonth09		{ get { return _statisticValueMonth09; } }

		LabelEditor	_statisticValueMonth10;
		public ILabelEditor  StatisticValueMonth10		{ get { return _statisticValueMonth10; } }

		LabelEditor	_statisticValueMonth11;
		public ILabelEditor  StatisticValueMonth11		{ get { return _statisticValueMonth11; } }

		LabelEditor	_statisticValueMonth12;
		public ILabelEditor  StatisticValueMonth12		{ get { return _statisticValueMonth12; } }

		LabelEditor	_statisticValueMonth13;
		public ILabelEditor  StatisticValueMonth13		{ get { return _statisticValueMonth13; } }

		LabelEditor	_statisticValueMonth14;
		/// <summary>
		/// Like the others, this getter hands out the LabelEditor itself typed as ILabelEditor, so
		/// callers share the page's editor instance rather than getting a copy.
		/// </summary>
		public ILabelEditor  StatisticValueMonth14		{ get { return _statisticValueMonth14; } }

		/// <summary>
		/// Base number shared by a range of help pages; HelpPageSpecificNumber is added to it.
		/// </summary>
		public int HelpPageRangeNumber { get { return 20000; } }
		/// <summary>
		/// Offset of this page inside the help range.
		/// </summary>
		public int HelpPageSpecificNumber { get { return  6; } }
	}
}
