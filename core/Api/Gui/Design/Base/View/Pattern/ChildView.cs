/*
 * MDI child view that attaches itself to the application's main form and shares that form's menu,
 * tool and status bars. Its own strips are hidden as soon as they are assigned. While the view is
 * active, their items are merged into the main form's strips, which are found by name, and they
 * are taken back out on deactivation. Closing is cancelled during device interaction; otherwise it
 * may ask the user about changed configuration or device data, or ask a plain confirmation,
 * depending on program settings. An application restart sets a flag that skips these questions and
 * makes BaseView.Dispose skip base.Dispose.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.MultiLang;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Design.Base.View.Pattern
{
   public abstract class ChildView : BaseView, IDesign
   {
      /// <summary>
      /// The main form becomes MdiParent, so a null one is rejected before any setup.
      /// </summary>
      protected ChildView( Form appMainForm_ )
      {
         if ( appMainForm_ == null )
         {
            throw new ArgumentNullException( "appMainForm_", "The application main form must not be null!" );
         }

         this.InitInstance( appMainForm_ );
      }

      #region Private Fields
      /// <summary>
      /// Public so that BaseView.Dispose can read it. In this class only OnApplicationRestarting
      /// sets it, and only to true.
      /// </summary>
      public bool _isApplicationRestarting = false;

      /// <summary>
      /// The main form's strips: they are looked up when the view gets a parent and cleared when it
      /// loses one.
      /// </summary>
      MenuStrip _appMenuStrip;
      ToolStrip _appToolStrip;
      StatusStrip _appStatusStrip;

      MenuStrip _menuStrip;
      ToolStrip _toolStrip;
      StatusStrip _statusStrip;
      #endregion

      #region Properties
      protected Form MainForm { get; private set; }

      #region IDesign Members
      public IOemDesign Design { get; private set; }
      #endregion

      protected override MenuStrip MenuStrip
      {
         get { return _menuStrip; }
         set
         {
            _menuStrip = value;
            // The strip is hidden on assignment because its items appear in the main form's strip
            // through merging. Assigning null throws here, because the setter dereferences the
            // value.
            _menuStrip.Visible = false;
         }
      }

      protected override ToolStrip ToolStrip
      {
         get { return _toolStrip; }
         set
         {
            _toolStrip = value;
            _toolStrip.Visible = false;
         }
      }

      protected override StatusStrip StatusStrip
      {
         get { return _statusStrip; }
         set
         {
            _statusStrip = value;
            _statusStrip.Visible = false;
         }
      }
      #endregion

      private void InitInstance( Form appMainForm_ )
      {
         this.MainForm = appMainForm_;
         this.StartPosition = FormStartPosition.WindowsDefaultLocation;
         this.Design = OemDesign.DefaultDesign;
         // This is subscribed before MdiParent is set, so the parent change caused by that
         // assignment already fills the main strip fields.
         this.ParentChanged += this.ViewParentChanged;
         this.MdiParent = this.MainForm;
         this.KeyPreview = true;
      }

      #region Event Subscriptions

      public override void PreCreateControls( object sender_, EventArgs evArgs_ )
      {
         base.PreCreateControls( sender_, evArgs_ );

         // These hooks are added on Load, not in the constructor. ApplicationRestarting is a
         // static event, so it keeps this view referenced while the view is subscribed.
         this.Activated                         += this.MergeToolbarsWithParent;
         this.Deactivate                        += this.RevertMergeToolbarsWithParent;
         this.FormClosing                       += this.OnMdiChildViewClosing;
         EventManager.ApplicationRestarting     += this.OnApplicationRestarting;
      }

      private void ViewParentChanged( object sender_, EventArgs evArgs_ )
      {
         if ( this.Parent != null )
         {
            // FindToolStrip looks up strips by name. With as, a found strip of another type gives
            // null, and merging is then skipped for that strip.
            this._appMenuStrip = ToolStripManager.FindToolStrip("AppMenuBar") as MenuStrip;
            this._appToolStrip = ToolStripManager.FindToolStrip( "AppToolBar" );
            this._appStatusStrip = ToolStripManager.FindToolStrip("AppStatusBar") as StatusStrip;
         }
         else
         {
            this._appMenuStrip = null;
            this._appToolStrip = null;
            this._appStatusStrip = null;
         }
      }

      private void MergeToolbarsWithParent( object sender_, EventArgs evArgs_ )
      {
         if ( this.MenuStrip != null && this._appMenuStrip != null )
         {
            // Merge moves the child's items into the main strip according to each item's
            // MergeAction and MergeIndex.
            ToolStripManager.Merge( this.MenuStrip, this._appMenuStrip );
         }

         if ( this.ToolStrip != null && this._appToolStrip != null )
         {
            ToolStripManager.Merge( this.ToolStrip, this._appToolStrip );
         }

         if (this.StatusStrip != null && this._appStatusStrip != null)
         {
            ToolStripManager.Merge(this.StatusStrip, this._appStatusStrip);
         }
      }

      private void RevertMergeToolbarsWithParent( object sender_, EventArgs evArgs_ )
      {
         if ( this.MenuStrip != null && this._appMenuStrip != null )
         {
            // RevertMerge takes the child's items back out of the main strip, which undoes the
            // merge done on activation.
            ToolStripManager.RevertMerge( this._appMenuStrip, this.MenuStrip );
         }

         if ( this.ToolStrip != null && this._appToolStrip != null )
         {
            ToolStripManager.RevertMerge( this._appToolStrip, this.ToolStrip );
         }

         if ( this.StatusStrip != null && this._appStatusStrip != null )
         {
            ToolStripManager.RevertMerge( this._appStatusStrip, this.StatusStrip );
         }
      }

      private void OnMdiChildViewClosing( object sender_, FormClosingEventArgs evArgs_ )
      {
         // A cancel already set by another handler is kept; otherwise an ongoing device
         // interaction cancels the close.
         if ( !evArgs_.Cancel )
         {
            evArgs_.Cancel = this.IsDeviceInteraction;
         }

         // During a restart no questions are asked, so the close goes through.
         if (!evArgs_.Cancel && !this._isApplicationRestarting)
         {
            bool undoChanges;
            evArgs_.Cancel = this.ShallActionBeCancelled(out undoChanges);
         }
      }

      /// <summary>
      /// Returns true to cancel closing. Any dialog result other than None counts as an answer
      /// about changes and skips the later checks; No cancels at once, and Yes sets undoChanges_.
      /// Example: config data changed and the user picks Yes. Then undoChanges_ becomes true and
      /// result is true, so the device data check and the close question are skipped and false is
      /// returned, which lets the form close.
      /// </summary>
      private bool ShallActionBeCancelled(out bool undoChanges_)
      {
         bool result = false;

         string strDiscardWarning = MultiLangBase<ml>.ml_string(560, "Changes will be lost when closing the device mask!");

         DeviceDataItemsSet configData = this.Model.ConfigData;
         DeviceDataItemsSet deviceDataForWriteMp = this.Model.DeviceDataForWriteMp;

         //Check if configuration data for write is out-dated.
         undoChanges_ = false;

         if (configData != null)
         {
            DialogResult dlgResult = Utils.ChkChangedDataAndAskUserToDiscard(configData, strDiscardWarning);

            if (dlgResult == DialogResult.No)
            {
               return true;
            }
            else if (dlgResult == DialogResult.Yes)
            {
               //Set flag that configuration data need to be reset.
               undoChanges_ = true;
            }
            
            result = dlgResult != DialogResult.None;
         }

         // Device data for writing is only checked when the config data check showed no dialog.
         if (!result && deviceDataForWriteMp != null)
         {
            DialogResult dlgResult = Utils.ChkChangedDataAndAskUserToDiscard(deviceDataForWriteMp, strDiscardWarning);

            if (dlgResult == DialogResult.No)
            {
               return true;
            }
            else if (dlgResult == DialogResult.Yes)
            {
               //Set flag that configuration data need to be reset.
               undoChanges_ = true;
            }

            result = dlgResult != DialogResult.None;
         }

         // When no dialog was shown, the program setting decides whether to ask for a plain close
         // confirmation. The settings are read again on each close.
         if (!result)
         {
            var programSettings = Singleton< FrameworkManager >.Inst.ReadProgramSettings();

            //Ask before closing device mask
            if ( !programSettings.OptAskBeforeCloseDevice )
            {
               return false;
            }

            // Closing is cancelled unless the user answered Yes.
            return !this.ConfirmCloseDeviceQuestion();
         }

         return false;
      }

      private bool ConfirmCloseDeviceQuestion()
      {
         string strMessage = MultiLangBase<Api.ml>.ml_string(35, "You are about to close the current device mask.{99}Are you sure?");

         string caption = OemSettings.ProductNameShort + ", " + this.Text;

         // Yes is the default button, so pressing Enter confirms the close.
         var result = TaldetecMsgBox.Show(
            this,
            strMessage,
            caption,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button1);

         return result == DialogResult.Yes;
      }

      private void OnApplicationRestarting( object sender_, EventArgs evArgs_ )
      {
         // OnMdiChildViewClosing reads this flag to skip the prompts, and BaseView.Dispose reads
         // it to skip base.Dispose.
         this._isApplicationRestarting = true;
      }

      #endregion
   }
}
