/*
 * Exposes readable and writable tooltip text.
 */
namespace Taldetec.Presentation.Common.Interfaces.Properties
{
    public interface IPropertyToolTipText
    {
        string ToolTipText
        {
            set;
            get;
        }
    }
}
