/*
 * Declares a single read-only Text string, the type that most provider node members return.
 */
namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    public interface IPropertyText
    {
        string Text { get; }
    }
}
