using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase.Interfaces
{
  /// <summary>
  /// Button that selects a page of a device view.
  /// </summary>
  public interface INavigationButtonBase : IPropertyVisible, IPropertyEnabled, IPropertyClick
  {
  }
}
