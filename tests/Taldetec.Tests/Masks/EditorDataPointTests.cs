/*
 * Checks the editor controls behind the device family pages. Each fact builds a LabelEditor in row
 * 0 of a four-column TableLayoutPanel, creates its controls, and then binds a data point to it,
 * hides it or reads its captions. Setting a data point's UdfCollection to test data pushes the
 * item's value and state into the editor's controls. The theory creates the statistics page of
 * three device families by reflection and compares its row captions with the summary text
 * provider.
 */
namespace Taldetec.Tests.Masks
{
    using System.Windows.Forms;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
    using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
    using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
    using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
    using Taldetec.Api.Oem;
    using Xunit;

    /// <summary>
    /// A data point of the device family pages writes its data item into its row of the page
    /// table: value and state. The pages caption their rows.
    /// </summary>
    public class EditorDataPointTests
    {
        [Fact]
        public void TheItemOfTheDataPointFillsItsEditorRow()
        {
            var table = new TableLayoutPanel { ColumnCount = 4 };
            var editor = new LabelEditor(OemDesign.DefaultDesign, table, 0);
            editor.CreateControls(null, null);
            // The data point links the ACTUAL_VALUE item to this editor.
            var dataPoint = new CommonDataPoint(EDataItem.ACTUAL_VALUE, editor);

            // Assigning the collection is what fills the editor; no other call is made.
            dataPoint.UdfCollection = new MaskTestData().With(EDataItem.ACTUAL_VALUE, 4711);

            Assert.Equal("4711", editor.Value.Text);
            // A value that is present puts the status into the Expected state.
            Assert.Equal(Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems.EditorStateValues.Expected, editor.Status.Value);
            // GetControlFromPosition takes column and then row: the value control sits in column 1
            // of row 0.
            Assert.Same(editor.Value, table.GetControlFromPosition(1, 0));
        }

        [Fact]
        public void AHiddenRowHidesAllItsControls()
        {
            var table = new TableLayoutPanel { ColumnCount = 4 };
            var editor = new LabelEditor(OemDesign.DefaultDesign, table, 0);
            editor.CreateControls(null, null);

            // Hiding the editor must hide every control it placed in the table, not only the value
            // control.
            editor.Visible = false;

            foreach (Control control in table.Controls)
                Assert.False(control.Visible);
        }

        [Fact]
        public void AModuleErrorCodeOfOnlyTheHardwareFailureIsShown()
        {
            var table = new TableLayoutPanel { ColumnCount = 4 };
            var editor = new LabelEditor(OemDesign.DefaultDesign, table, 0);
            editor.CreateControls(null, null);
            var dataPoint = new Taldetec.Api.Gui.Module.Design.Common.Presenter.Controls.DataPoints.ErrorCodeDataPointModule(editor);

            // 0x08 is an error code with only the hardware failure bit set.
            dataPoint.UdfCollection = new MaskTestData().With(EDataItem.ErrorCode, 0x08);

            // The code is shown in hex with eight digits, so 0x08 appears as 0x00000008.
            Assert.Contains("0x00000008", editor.Value.Text);
        }

        [Theory]
        [InlineData(typeof(Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues))]
        [InlineData(typeof(Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues))]
        [InlineData(typeof(Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues))]
        public void TheStatisticsPageCaptionsTheDateRowAsTheLastMonthChange(System.Type pageType_)
        {
            // Each page type needs a constructor that takes the design; the controls exist only
            // after PostCreateControls.
            var page = (Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.EditorPageBase)System.Activator.CreateInstance(pageType_, OemDesign.DefaultDesign);
            page.PostCreateControls(null, null);
            var rows = (Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageStatisticalValues)page;
            IDataStatisticValuesSummaryProviderNode texts = new DataStatisticValuesSummaryProviderNode();

            // The date row must carry the last month end caption, and the first month row the
            // monthly statistic caption.
            Assert.Equal(texts.DateOfLastMonthEnd.Text, rows.DateOfLastMonthEnd.Title.Text);
            Assert.Equal(texts.StatisticValueMonth.Text, rows.StatisticValueMonth01.Title.Text);
        }
    }
}
