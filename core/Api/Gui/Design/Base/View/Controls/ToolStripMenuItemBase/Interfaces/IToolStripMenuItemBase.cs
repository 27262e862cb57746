using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces
{
  /// <summary>
  /// Menu item of a device view.
  /// </summary>
  public interface IToolStripMenuItemBase : IPropertyVisible, IPropertyEnabled, IPropertyClick
  {
  }
}
