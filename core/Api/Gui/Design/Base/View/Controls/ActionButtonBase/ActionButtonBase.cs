using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Summary;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase
{
   /// <summary>
   /// Base action button of a device view (read out, configure, close): a design button that
   /// carries the function key that triggers it.
   /// </summary>
   public abstract class ActionButtonBase : DesignButtonBase, IActionButtonBase
   {
      #region properties

      protected IButtonTextSummaryProviderNode MlaNode { get; private set; }

      /// <summary>
      /// Function key that clicks this button in its view; Keys.None for none.
      /// </summary>
      public Keys ActionKeycode { get; set; }

      #endregion

      #region methods

      protected ActionButtonBase( IOemDesign oemDesign_ )
         : base( oemDesign_ )
      {
         this.MlaNode = new ButtonTextSummaryProviderNode();
         this.ActionKeycode = Keys.None;
         this.AutoSize = true;
         this.UseVisualStyleBackColor = true;
      }

      protected override void OnUpdateText( object sender_, EventArgs evArgs_ )
      {
      }

      #endregion
   }
}
