namespace Taldetec.Presentation.Controls.Interfaces
{   /// <summary>
    /// Tool bar button of a device mask with a tooltip text.
    /// </summary>
    public interface IMenuToolTipBase
        : IMenuItemBase
        , Taldetec.Api.IPropertyTextWR
    {   string ToolTipText { get; set; }
    }
}
