using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces
{
  /// <summary>
  /// Toolbar button of a device view.
  /// </summary>
  public interface IToolStripButtonBase : IPropertyVisible, IPropertyEnabled, IPropertyClick
  {
  }
}
