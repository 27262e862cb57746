/*
 * Localized text that also carries a result string.
 */
namespace Taldetec.Presentation.Localization.Interfaces
{   internal interface ILocalizationResultText
        : ILocalizationText
    {
        string Result { get; }
    }
}
