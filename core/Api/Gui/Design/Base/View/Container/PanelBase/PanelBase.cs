using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Container.PanelBase
{
   /// <summary>
   /// Base panel of a device view: applies the design, initializes itself once it is placed and
   /// takes part in the view's create steps and the text refreshes.
   /// </summary>
   public abstract class PanelBase : Panel, IPanelBase, IDesign
   {
      #region fields

      private static event EventHandler< EventArgs > UpdateText;

      #endregion

      #region properties

      public IOemDesign Design { get; private set; }

      /// <summary>
      /// True lets the panel grow and shrink with its content.
      /// </summary>
      public bool AutoResize
      {
         get { return this.AutoSize; }
         set
         {
            this.AutoSize = value;
            this.AutoSizeMode = value ? AutoSizeMode.GrowAndShrink : AutoSizeMode.GrowOnly;
         }
      }

      #endregion

      #region methods

      protected PanelBase( IOemDesign oemDesign_ )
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
         this.DoubleBuffered = true;
         this.AutoResize = true;
         this.ParentChanged += this.PostInitialize;
         UpdateText += this.OnUpdateText;
      }

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      protected virtual void OnUpdateText( object sender_, EventArgs evArgs_ )
      {
      }

      /// <summary>
      /// Called by the view before its controls are created (form load).
      /// </summary>
      public virtual void PreCreateControls( object sender_, EventArgs evArgs_ )
      {
      }

      /// <summary>
      /// Called by the view after its controls are created and shown.
      /// </summary>
      public virtual void PostCreateControls( object sender_, EventArgs evArgs_ )
      {
      }

      /// <summary>
      /// Calls OnUpdateText of every panel, for example after the language changed.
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
