namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    /// <summary>
    /// Localized plain text with the caption of its button.
    /// </summary>
    public interface IPropertyBtnText : IPropertyText, IPropertyButton
    {
    }
}
