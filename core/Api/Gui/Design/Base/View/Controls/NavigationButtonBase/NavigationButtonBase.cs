using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Summary;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase
{
   /// <summary>
   /// Base navigation button of a device view: a flat design button with its text on the left.
   /// </summary>
   public abstract class NavigationButtonBase : DesignButtonBase, INavigationButtonBase
   {
      #region properties

      protected INavigationSummaryProviderNode MlaNode { get; private set; }

      #endregion

      #region methods

      protected NavigationButtonBase( IOemDesign oemDesign_ )
         : base( oemDesign_ )
      {
         this.MlaNode = new NavigationSummaryProviderNode();
         this.FlatStyle = FlatStyle.Flat;
         this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      }

      #endregion
   }
}
