/*
 * Declares a single read-only ToolTipText string, with no setter exposed.
 */
namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    public interface IPropertyToolTip
    {
        string ToolTipText { get; }
    }

}
