namespace Taldetec.Api.Gui.Localization.BaseLib.Properties
{
    /// <summary>
    /// Localized text with its tooltip, as menu entries show them.
    /// </summary>
    public interface IPropertyToolText : IPropertyText, IPropertyToolTip
    {
    }
}
