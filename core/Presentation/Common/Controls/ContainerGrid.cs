using Taldetec.Presentation.Controls;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Grid that fills a container of a device mask; the container places its controls into the
    /// cells. It starts with one column and one row and grows with its content.
    /// </summary>
    internal class ContainerGrid : TableLayoutPanelBase
    {
        internal ContainerGrid()
        {
            ColumnCount = 1;
            RowCount = 1;
            AutoSize = true;
        }
    }
}
