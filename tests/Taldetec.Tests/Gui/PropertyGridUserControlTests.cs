/*
 * Shows an object with twenty int properties in a 300×150 PropertyGridUserControl, scrolls the
 * inner grid so row 5 is on top, assigns the same object again and checks that row 5 is still on
 * top.
 */
namespace Taldetec.Tests.Gui
{
    using System.Drawing;
    using System.Reflection;
    using DevExpress.XtraVerticalGrid;
    using Taldetec.Api.GuiItems;
    using Xunit;

    /// <summary>
    /// The property grid keeps its scroll position when the shown object is assigned again, as
    /// UpdateData does after the write states change.
    /// </summary>
    public class PropertyGridUserControlTests
    {
        /// <summary>
        /// Twenty rows give the small grid enough to scroll through, so row 5 can become the top
        /// row.
        /// </summary>
        public sealed class ManyValues
        {
            public int V01 { get; set; }
            public int V02 { get; set; }
            public int V03 { get; set; }
            public int V04 { get; set; }
            public int V05 { get; set; }
            public int V06 { get; set; }
            public int V07 { get; set; }
            public int V08 { get; set; }
            public int V09 { get; set; }
            public int V10 { get; set; }
            public int V11 { get; set; }
            public int V12 { get; set; }
            public int V13 { get; set; }
            public int V14 { get; set; }
            public int V15 { get; set; }
            public int V16 { get; set; }
            public int V17 { get; set; }
            public int V18 { get; set; }
            public int V19 { get; set; }
            public int V20 { get; set; }
        }

        [Fact]
        public void Assigning_the_shown_object_again_keeps_the_grid_scrolled()
        {
            using (var control = new PropertyGridUserControl { Size = new Size(300, 150) })
            {
                // TopVisibleRowIndex belongs to the inner DevExpress grid, which is read by
                // reflection from the private field _propGridEx; if that field is renamed,
                // GetField returns null and the test fails here.
                var grid = (PropertyGridControl)typeof(PropertyGridUserControl).GetField("_propGridEx", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                var shown = new ManyValues();
                control.SelectedObject = shown;
                grid.TopVisibleRowIndex = 5;
                // This makes sure the scroll really took effect, so the final check is not passing
                // on an unchanged start position.
                Assert.Equal(5, grid.TopVisibleRowIndex);

                // The very same instance is assigned again, as UpdateData does; a new object is
                // not part of this case.
                control.SelectedObject = shown;

                Assert.Equal(5, grid.TopVisibleRowIndex);
            }
        }
    }
}
