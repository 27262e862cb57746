using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls
{
   /// <summary>
   /// What the action and navigation buttons of a device view share: applies the design, forwards
   /// clicks and takes part in the text refreshes.
   /// </summary>
   public abstract class DesignButtonBase : Button, IDesign
   {
      #region fields

      private static event EventHandler< EventArgs > UpdateText;

      #endregion

      #region properties

      public IOemDesign Design { get; private set; }

      #endregion

      #region methods

      protected DesignButtonBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         this.ParentChanged += this.PostInitialize;
         UpdateText += this.OnUpdateText;
      }

      public new event EventHandler< EventArgs > Click;

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      protected abstract void OnUpdateText( object sender_, EventArgs evArgs_ );

      /// <summary>
      /// Calls OnUpdateText of every button, for example after the language changed.
      /// </summary>
      public static void InvokeRefreshText( EventArgs evArgs_ )
      {
         var evHandler = UpdateText;

         if ( evHandler != null ) evHandler( null, evArgs_ );
      }

      protected override void OnClick( EventArgs evArgs_ )
      {
         base.OnClick( evArgs_ );

         var evHandler = Click;

         if ( evHandler != null ) evHandler( this, evArgs_ );
      }

      protected override void Dispose( bool disposing_ )
      {
         UpdateText -= this.OnUpdateText;
         base.Dispose( disposing_ );
      }

      #endregion
   }
}
