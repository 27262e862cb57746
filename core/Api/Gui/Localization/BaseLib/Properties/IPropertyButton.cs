/*
 * Declares a single read-only ButtonText string, with no setter exposed.
 */
namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    public interface IPropertyButton
    {
        string ButtonText { get; }
    }

}
