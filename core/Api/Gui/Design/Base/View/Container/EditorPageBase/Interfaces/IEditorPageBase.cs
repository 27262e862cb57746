/*
 * Declares an editor page panel with a navigation button, a layout table and an activation state.
 * Two small interfaces give a page its help range number and specific number, and the enums list
 * the known values for each.
 */
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces
{
  /// <summary>
  /// The values step by 10000, from 10000 to 50000.
  /// </summary>
  public enum EHelpPageRange
  {
    Calratro  = 10000,
    Caloric = 20000,
    Heat    = 30000,
    Module  = 40000,
    Water   = 50000
  }

  /// <summary>
  /// The numbers are not contiguous: 8 and 10 to 16 are not listed.
  /// </summary>
  public enum EHelpPageSpecific
  {
    General                 = 3,
    DeviceInformation       = 4,
    MeterReadings           = 5,
    StatisticalValues       = 6,
    RadioSettings           = 7,
    ParameterSettings       = 9,
    MultiParameterSettings  = 17
  }

  public interface IEditorPageBase : IPanelBase, IPropertyVisible, IPropertyEnabled
  {
    ISimpleNavigationButton NavigationButton { get; }

    TableLayoutPanel Table { get; set; }

    #region Methods

    void Activate();
    /// <summary>
    /// IsActivated is settable, so it can be read and changed apart from Activate.
    /// </summary>
    bool IsActivated { get; set; }

    #endregion Methods
  }

  public interface IHelpPageRange
  {
    #region Property

    int HelpPageRangeNumber { get; }

    #endregion Property
  }

  public interface IHelpPageSpecific
  {
    #region Property

    int HelpPageSpecificNumber { get; }

    #endregion Property
  }
}
