/*
 * Read-only text of a localizable item.
 */
namespace Taldetec.Presentation.Localization.Interfaces
{   internal interface ILocalizationText
    {
        string Text { get; }
    }
}
