/*
 * Builds an editor page that lists a date row followed by fourteen monthly statistic rows, each a
 * labelled editor in one table, and is reached through its own navigation button. The constructor
 * creates the button, then the 15-row table and its editors in row order. PostCreateControls,
 * called later, builds each editor's controls and then assigns their titles from the localization
 * node. The public properties expose the editors only as ILabelEditor, and Activate selects the
 * page by clicking the button.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages
{
  public sealed class EditorPageStatisticalValues : EditorPageBase, IEditorPageStatisticalValues
  {
    /// <summary>
    /// Editor for the date row, placed at row 1 above the monthly rows.
    /// </summary>
    private LabelEditor _dateOfLastMonthEnd;
    /// <summary>
    /// The monthly editors fill rows 2 through 15 in field order, so Month01 is at row 2 and
    /// Month14 is at row 15.
    /// </summary>
    private LabelEditor _statisticValueMonth01;
    private LabelEditor _statisticValueMonth02;
    private LabelEditor _statisticValueMonth03;
    private LabelEditor _statisticValueMonth04;
    private LabelEditor _statisticValueMonth05;
    private LabelEditor _statisticValueMonth06;
    private LabelEditor _statisticValueMonth07;
    private LabelEditor _statisticValueMonth08;
    private LabelEditor _statisticValueMonth09;
    private LabelEditor _statisticValueMonth10;
    private LabelEditor _statisticValueMonth11;
    private LabelEditor _statisticValueMonth12;
    private LabelEditor _statisticValueMonth13;
    private LabelEditor _statisticValueMonth14;

    /// <summary>
    /// Each getter returns the field that CreateEditors assigns during construction, cast to
    /// ILabelEditor. SetTitleTextOfAllControls reaches the editors through these properties rather
    /// than through the fields.
    /// </summary>
    public ILabelEditor DateOfLastMonthEnd
    {
      get
      {
        return (ILabelEditor)this._dateOfLastMonthEnd;
      }
    }

    /// <summary>
    /// Row 2 editor, the first monthly value.
    /// </summary>
    public ILabelEditor StatisticValueMonth01
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth01;
      }
    }

    public ILabelEditor StatisticValueMonth02
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth02;
      }
    }

    public ILabelEditor StatisticValueMonth03
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth03;
      }
    }

    public ILabelEditor StatisticValueMonth04
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth04;
      }
    }

    public ILabelEditor StatisticValueMonth05
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth05;
      }
    }

    public ILabelEditor StatisticValueMonth06
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth06;
      }
    }

    public ILabelEditor StatisticValueMonth07
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth07;
      }
    }

    public ILabelEditor StatisticValueMonth08
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth08;
      }
    }

    public ILabelEditor StatisticValueMonth09
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth09;
      }
    }

    public ILabelEditor StatisticValueMonth10
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth10;
      }
    }

    public ILabelEditor StatisticValueMonth11
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth11;
      }
    }

    public ILabelEditor StatisticValueMonth12
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth12;
      }
    }

    public ILabelEditor StatisticValueMonth13
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth13;
      }
    }

    /// <summary>
    /// Row 15 editor, the last monthly value.
    /// </summary>
    public ILabelEditor StatisticValueMonth14
    {
      get
      {
        return (ILabelEditor)this._statisticValueMonth14;
      }
    }

    /// <summary>
    /// Added to HelpPageSpecificNumber to form the navigation button's help page: 40000 + 6 =
    /// 40006.
    /// </summary>
    public int HelpPageRangeNumber
    {
      get
      {
        return 40000;
      }
    }

    /// <summary>
    /// Distinguishes this page's help entry within the 40000 range; the device information page
    /// uses 4 in the same range.
    /// </summary>
    public int HelpPageSpecificNumber
    {
      get
      {
        return 6;
      }
    }

    /// <summary>
    /// Source of every localized text on this page: the button caption, the date title and the
    /// single monthly title that is repeated on all fourteen monthly rows.
    /// </summary>
    private readonly ISummaryEditorPageStatisticalValuesProviderNode _mlaNode = (ISummaryEditorPageStatisticalValuesProviderNode) new SummaryEditorPageStatisticalValuesProviderNode();

    public EditorPageStatisticalValues(IOemDesign oemDesign_)
      : base(oemDesign_)
    {
      this.InitInstance();
    }

    private void InitInstance()
    {
      this.CreateNavigationButton();
      this.CreateTableWithEditors();
    }

    private void CreateNavigationButton()
    {
      EditorPageStatisticalValues statisticalValues = this;
      // The button is constructed with help page 40006, then linked to this page through Editor
      // and captioned from the localization node.
      NavigationButtonStatisticalValues statisticalValues1 = new NavigationButtonStatisticalValues(((EditorPageBase)this).Design, this.HelpPageRangeNumber + this.HelpPageSpecificNumber);
      ((SimpleNavigationButton)statisticalValues1).Editor = (EditorPageBase)this;
      ((SimpleNavigationButton)statisticalValues1).Text = this._mlaNode.Button.Text;
      // Stored in the base class field that Activate clicks.
      statisticalValues._navigationButton = (SimpleNavigationButton)statisticalValues1;
    }

    /// <summary>
    /// The table is created first because each LabelEditor constructor receives Table and a row
    /// index. Column 0's style is then replaced with a fixed width of 255 pixels before the table
    /// is added to the page.
    /// </summary>
    private void CreateTableWithEditors()
    {
      ((EditorPageBase)this).CreateTable(15);
      ((EditorPageBase)this).Table.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 255f);
      ((Control)this).Controls.Add((Control)((EditorPageBase)this).Table);
      // CreateEditors checks this 15 against the number of editors it actually places. The 15
      // passed to CreateTable is not checked, so both values must be changed together whenever a
      // row is added or removed.
      this.CreateEditors(15);
    }

    /// <summary>
    /// Places one editor per row in field order and verifies the count against rowCount_. The check
    /// guards only the number of editors, not the size of the table.
    /// </summary>
    private void CreateEditors(int rowCount_)
    {
      // row is pre-incremented for each editor, so the date editor gets row 1, Month14 gets row
      // 15, and row ends at 15.
      int row = 0;
      this._dateOfLastMonthEnd = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth01 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth02 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth03 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth04 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth05 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth06 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth07 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth08 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth09 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth10 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth11 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth12 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth13 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      this._statisticValueMonth14 = new LabelEditor(((EditorPageBase)this).Design, ((EditorPageBase)this).Table, ++row, 0);
      // Worked example: deleting one editor line leaves row at 14, so construction fails with the
      // message "Row count 14 != 15".
      if (row != rowCount_)
      {
        string message = string.Format("Row count {0} != {1}", (object)row, (object)rowCount_);
        // The exception is thrown on the constructor path, so the page cannot be created until the
        // count matches.
        throw new AggregateException(message);
      }
    }

    public override void PostCreateControls(object sender_, EventArgs evArgs_)
    {
      // Base work runs first. Layout is suspended while all fifteen editors build their controls
      // and receive their titles, so the page lays out once at ResumeLayout.
      base.PostCreateControls(sender_, evArgs_);
      ((Control)this).SuspendLayout();
      this.CreateAllControls(sender_, evArgs_);
      this.SetTitleTextOfAllControls();
      ((Control)this).ResumeLayout();
    }

    /// <summary>
    /// Calls CreateControls on each editor in row order through the LabelEditorHeading cast,
    /// passing sender and event arguments on unchanged. A new editor field must be added here as
    /// well as in CreateEditors and SetTitleTextOfAllControls, or this method never creates its
    /// controls.
    /// </summary>
    private void CreateAllControls(object sender_, EventArgs evArgs_)
    {
      ((LabelEditorHeading)this._dateOfLastMonthEnd).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth01).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth02).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth03).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth04).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth05).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth06).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth07).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth08).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth09).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth10).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth11).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth12).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth13).CreateControls(sender_, evArgs_);
      ((LabelEditorHeading)this._statisticValueMonth14).CreateControls(sender_, evArgs_);
    }

    /// <summary>
    /// The date row gets the DateOfLastMonthEnd text; every monthly row gets the same
    /// StatisticValueMonth text. Rows are not numbered by this method.
    /// </summary>
    private void SetTitleTextOfAllControls()
    {
      ((ILabelEditorHeading)this.DateOfLastMonthEnd).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).DateOfLastMonthEnd.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth01).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth02).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth03).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth04).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth05).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth06).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth07).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth08).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth09).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth10).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth11).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth12).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth13).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
      ((ILabelEditorHeading)this.StatisticValueMonth14).Title.Text = ((IDataStatisticValuesSummaryProviderNode) this._mlaNode).StatisticValueMonth.Text;
    }

    /// <summary>
    /// The page is activated through a simulated click on the navigation button built in the
    /// constructor, rather than directly.
    /// </summary>
    public override void Activate()
    {
      ((Button)this._navigationButton).PerformClick();
    }
  }
}
