using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Summary;
using Taldetec.Api.Gui.Localization.Provider.Buttons.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase
{
   /// <summary>
   /// Base action button of a device view (read out, configure, close): applies the design,
   /// forwards clicks and text refreshes and carries the function key that triggers it.
   /// </summary>
   public abstract class ActionButtonBase : Button, IActionButtonBase, IDesign
   {
      #region fields

      private static event EventHandler< EventArgs > UpdateText;

      #endregion

      #region properties

      public IOemDesign Design { get; private set; }

      protected IButtonTextSummaryProviderNode MlaNode { get; private set; }

      /// <summary>
      /// Function key that clicks this button in its view; Keys.None for none.
      /// </summary>
      public Keys ActionKeycode { get; set; }

      #endregion

      #region methods

      protected ActionButtonBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.MlaNode = new ButtonTextSummaryProviderNode();
         this.InitInstance( oemDesign_ );
      }

      private void InitInstance( IOemDesign oemDesign_ )
      {
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         this.ActionKeycode = Keys.None;
         this.AutoSize = true;
         this.UseVisualStyleBackColor = true;
         this.ParentChanged += this.PostInitialize;
         UpdateText += this.OnUpdateText;
      }

      public new event EventHandler< EventArgs > Click;

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      protected virtual void OnUpdateText( object sender_, EventArgs evArgs_ )
      {
      }

      /// <summary>
      /// Calls OnUpdateText of every action button, for example after the language changed.
      /// </summary>
      public static void InvokeRefreshText( EventArgs evArgs_ )
      {
         var evHandler = UpdateText;

         if ( evHandler != null ) evHandler( null, evArgs_ );
      }

      private void InvokeClick( EventArgs evArgs_ )
      {
         var evHandler = Click;

         if ( evHandler != null ) evHandler( this, evArgs_ );
      }

      protected override void OnClick( EventArgs evArgs_ )
      {
         base.OnClick( evArgs_ );
         this.InvokeClick( evArgs_ );
      }

      protected override void Dispose( bool disposing_ )
      {
         UpdateText -= this.OnUpdateText;
         base.Dispose( disposing_ );
      }

      #endregion
   }
}
