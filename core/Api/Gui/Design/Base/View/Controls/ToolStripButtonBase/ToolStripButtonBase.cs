/*
 * Base for toolbar buttons that take their look from a design object and refresh their text
 * together. Each constructor rejects a null design, creates the MlaNode and calls InitInstance.
 * InitInstance applies the design, hooks owner changes and adds the button to a static UpdateText
 * event shared by every instance. One InvokeRefreshText call then runs OnUpdateText on each live
 * button, and Dispose removes the button from that event. Clicks raise this class's own Click
 * event, and the Enabled setter moves itself onto the owning strip's thread when needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase
{
   public abstract class ToolStripButtonBase : ToolStripButton, IToolStripButtonBase, IPropertyVisible, IPropertyEnabled, IPropertyClick
   {
      /// <summary>
      /// Uses MergeAction.Append with MergeIndex -1 and no image, so a merged button is added at
      /// the end of the target strip.
      /// </summary>
      protected ToolStripButtonBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, MergeAction.Append, -1, null );
      }

      protected ToolStripButtonBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, null );
      }

      protected ToolStripButtonBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Image menuImage_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, menuImage_ );
      }

      private void InitInstance( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Image menuImage_ )
      {
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         // OwnerChanged fires when the button is added to or removed from a strip, and
         // PostInitialize reacts to it.
         this.OwnerChanged += this.PostInitialize;
         // Every button subscribes to a static event, which keeps each button referenced until it is disposed.
         UpdateText += this.OnUpdateText;
         this.MergeAction = mergeAction_;
         this.MergeIndex = mergeIndex_;
         this.Image = menuImage_;
      }

      #region Data Members

      protected IOemDesign Design { get; private set; }

      protected IMenuDeviceSummaryProviderNode MlaNode { get; private set; }

      #endregion

      #region Properties

      /// <summary>
      /// Visible passes straight to the base property with no thread marshalling, unlike Enabled
      /// below.
      /// </summary>
      public new bool Visible
      {
         get { return base.Visible; }
         set { base.Visible = value; }
      }

      public new bool Enabled
      {
         get { return base.Enabled; }
         set
         {
            // GetCurrentParent is the strip that currently shows the button. If that strip lives
            // on another thread, the set is sent there with Invoke, which blocks until it has run.
            // Inside the action this setter runs again on the UI thread, where InvokeRequired is
            // false, so it ends in the base call.
            if ( this.GetCurrentParent() != null && this.GetCurrentParent().InvokeRequired )
            {
               Action action = () => this.Enabled = value;
               this.GetCurrentParent().Invoke( action );
            }
            else
            {
               base.Enabled = value;
            }
         }
      }

      #endregion

      #region Base Implementation

      private static event EventHandler< EventArgs > UpdateText;

      /// <summary>
      /// Has the same name as the inherited ToolStripItem.Click, so code that subscribes through
      /// this type attaches here.
      /// </summary>
      public event EventHandler< EventArgs > Click;

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
         // Only a non-null owner switches the button to image-only display, which hides its text.
         // Removing the button from a strip leaves the style as it was.
         if ( this.Owner != null )
         {
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
         }
      }

      protected abstract void OnUpdateText( object sender_, EventArgs eArgs_ );

      public static void InvokeRefreshText( EventArgs evArgs_ )
      {
         // Copying to a local keeps the null check and the call on the same delegate list, even if
         // a button is disposed in between. The sender is null because the event is static and
         // belongs to no single button.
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
         // base.OnClick is not called, so the click is reported only through this class's Click
         // event, with the button as sender.
         this.InvokeClick( evArgs_ );
      }

      protected override void Dispose( bool disposing_ )
      {
         if ( disposing_ )
         {
            // Unsubscribing releases the static event's reference to this button, but only when
            // disposing_ is true.
            UpdateText -= this.OnUpdateText;
         }
         base.Dispose( disposing_ );
      }

      #endregion
   }
}
