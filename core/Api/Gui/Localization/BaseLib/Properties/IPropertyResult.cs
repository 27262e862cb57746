/*
 * Declares a single read-only Result string, with no setter exposed.
 */
namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    public interface IPropertyResult
    {
        string Result { get; }
    }

}
