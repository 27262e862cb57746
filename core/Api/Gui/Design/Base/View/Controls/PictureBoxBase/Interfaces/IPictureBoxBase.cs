using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces
{
  /// <summary>
  /// Picture of a device view.
  /// </summary>
  public interface IPictureBoxBase : IPropertyVisible, IPropertyEnabled, IPropertyImage
  {
  }
}
