using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Controls;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Plain label of a device mask; its owner places it and sets its text.
    /// </summary>
    internal class CommonLabel : LabelBase, ICommonLabel
    {
        internal CommonLabel()
        {
        }
    }
}
