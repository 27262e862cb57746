using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase
{
   /// <summary>
   /// Base label that applies the design, initializes itself once it is placed and takes part in
   /// the text refreshes.
   /// </summary>
   public abstract class LabelBase : Label, ILabelBase, IDesign
   {
      #region fields

      private static event EventHandler< EventArgs > UpdateText;

      #endregion

      #region properties

      public IOemDesign Design { get; private set; }

      #endregion

      #region methods

      protected LabelBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.InitInstance( oemDesign_ );
      }

      private void InitInstance( IOemDesign oemDesign_ )
      {
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         this.ParentChanged += this.PostInitialize;
         UpdateText += this.OnUpdateText;
      }

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      protected abstract void OnUpdateText( object sender_, EventArgs evArgs_ );

      /// <summary>
      /// Calls OnUpdateText of every label, for example after the language changed.
      /// </summary>
      public static void InvokeRefreshText( EventArgs evArgs_ )
      {
         var evHandler = UpdateText;

         if ( evHandler != null ) evHandler( null, evArgs_ );
      }

      protected override void Dispose( bool disposing_ )
      {
         UpdateText -= this.OnUpdateText;
         base.Dispose( disposing_ );
      }

      #endregion
   }
}
