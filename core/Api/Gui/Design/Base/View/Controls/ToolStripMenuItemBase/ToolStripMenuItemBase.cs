/*
 * Base for menu items that take their look from a design object and refresh their text as a group.
 * The five constructors differ only in which merge action, merge index, shortcut keys and image
 * they pass. Each one rejects a null design, creates the MlaNode and ends in InitInstance.
 * InitInstance applies the design, hooks owner changes and adds the item to a static UpdateText
 * event, so one InvokeRefreshText call runs OnUpdateText on every live item until Dispose removes
 * it. Visible and Enabled are marshalled to the thread of the strip that shows the item, and
 * clicks go to this class's own Click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase
{
   public abstract class ToolStripMenuItemBase : ToolStripMenuItem, IToolStripMenuItemBase, IPropertyVisible, IPropertyEnabled, IPropertyClick
   {
      protected ToolStripMenuItemBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         // Defaults are MergeAction.Append with MergeIndex -1, no shortcut keys and no image.
         this.InitInstance( oemDesign_, MergeAction.Append, -1, Keys.None, null );
      }

      protected ToolStripMenuItemBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, Keys.None, null );
      }

      /// <summary>
      /// shortCurtKeys_ becomes ShortcutKeys; the other constructors pass Keys.None, which means no
      /// shortcut.
      /// </summary>
      protected ToolStripMenuItemBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, shortCurtKeys_, null );
      }

      protected ToolStripMenuItemBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Image menuImage_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, Keys.None, menuImage_ );
      }

      protected ToolStripMenuItemBase( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }

         MlaNode = new MenuDeviceSummaryProviderNode();
         this.InitInstance( oemDesign_, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_ );
      }

      private void InitInstance( IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_ )
      {
         this.Design = oemDesign_;

         // The merge settings, shortcut and image below are assigned after ApplyTo runs, so they
         // win over any of these that ApplyTo may have set.
         this.Design.ApplyTo( this );
         this.OwnerChanged     += this.PostInitialize;
         // The static event holds every created item, so a refresh reaches all of them and keeps
         // them referenced until they are disposed.
         UpdateText            += this.OnUpdateText;
         this.MergeAction       = mergeAction_;
         this.MergeIndex        = mergeIndex_;
         this.ShortcutKeys      = shortCurtKeys_;
         this.Image             = menuImage_;
      }

      #region Data Members

      protected IOemDesign Design { get; private set; }

      protected IMenuDeviceSummaryProviderNode MlaNode { get; private set; }

      #endregion

      #region Properties

      public new bool Visible
      {
         get { return base.Visible; }
         set
         {
            if ( this.GetCurrentParent() != null && this.GetCurrentParent().InvokeRequired )
            {
               // The action sets base.Visible directly, so it does not pass through this setter a
               // second time on the UI thread. Invoke blocks the caller until the strip's thread
               // has run the action.
               Action action = () => base.Visible = value;
               this.GetCurrentParent().Invoke( action );
            }
            else
            {
               // Runs when the item is not on a strip yet, or when the caller is already on the
               // strip's thread.
               base.Visible = value;
            }
         }
      }

      public new bool Enabled
      {
         get { return base.Enabled; }
         set
         {
            if ( this.GetCurrentParent() != null && this.GetCurrentParent().InvokeRequired )
            {
               // Like Visible, this sets the base property inside the action and waits for the
               // strip's thread to finish.
               Action action = () => base.Enabled = value;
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

      protected virtual void PostInitialize( object sender_, EventArgs eArgs_ )
      {
         // The body is empty, so PostInitialize does nothing in this class. Subclasses that need
         // work on owner change must override it.
         if ( this.Parent != null )
         {
         }
      }

      protected abstract void OnUpdateText( object sender_, EventArgs eArgs_ );

      public static void InvokeRefreshText( EventArgs evArgs_ )
      {
         // Copying to a local keeps the check and the call on one delegate list. The sender is
         // null because the event is static.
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
         // base.OnClick is not called, so the click reaches only this class's Click event, with
         // the item as sender.
         this.InvokeClick( evArgs_ );
      }

      protected override void Dispose( bool disposing_ )
      {
         if ( disposing_ )
         {
            // Unsubscribing releases the static event's reference to this item, but only when
            // disposing_ is true.
            UpdateText -= this.OnUpdateText;
         }

         base.Dispose( disposing_ );
      }

      #endregion
   }
}
