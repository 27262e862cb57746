using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Summary;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase
{
   /// <summary>
   /// Base navigation button of a device view: applies the design and forwards clicks and text
   /// refreshes.
   /// </summary>
   public abstract class NavigationButtonBase : Button, INavigationButtonBase, IDesign
   {
      #region fields

      private static event EventHandler< EventArgs > UpdateText;

      #endregion

      #region properties

      public IOemDesign Design { get; private set; }

      protected INavigationSummaryProviderNode MlaNode { get; private set; }

      #endregion

      #region methods

      protected NavigationButtonBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.MlaNode = new NavigationSummaryProviderNode();
         this.InitInstance( oemDesign_ );
      }

      private void InitInstance( IOemDesign oemDesign_ )
      {
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         this.FlatStyle = FlatStyle.Flat;
         this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.ParentChanged += this.PostInitialize;
         UpdateText += this.OnUpdateText;
      }

      public new event EventHandler< EventArgs > Click;

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      protected abstract void OnUpdateText( object sender_, EventArgs evArgs_ );

      /// <summary>
      /// Calls OnUpdateText of every navigation button, for example after the language changed.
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
