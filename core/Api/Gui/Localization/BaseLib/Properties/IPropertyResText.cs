namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    /// <summary>
    /// Localized text of an action with the text of its result.
    /// </summary>
    public interface IPropertyResText : IPropertyText, IPropertyResult
    {
    }
}
