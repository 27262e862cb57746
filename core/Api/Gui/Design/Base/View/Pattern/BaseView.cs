/*
 * Base form for the application's views that makes showing, closing and disposing behave the same
 * way for each of them. The constructor routes Load and Shown to the overridable PreCreateControls
 * and PostCreateControls hooks and turns on KeyPreview. Two volatile flags record whether
 * FormClosing and FormClosed have run, and Dispose raises any that have not, so closing handlers
 * also run when a form is disposed without being closed. Show and BringToFront restore a minimized
 * window, and an MDI container re-activates its active child whenever it is activated itself.
 * EnableCloseButton enables or greys out the system menu's Close entry through User32 calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Taldetec.Api;
using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;
using Taldetec.Api.WinApi;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Gui.Design.Base.View.Pattern
{
   public abstract class BaseView : Form, IBaseView
   {
      #region Constructors

      protected BaseView()
      {
         this.InitInstance();
      }

      #endregion

      #region Private fields

      private volatile bool _formClosingFired;
      private volatile bool _formClosedFired;

      private System.ComponentModel.IContainer components = null;

      private static readonly ILogger _log = LoggerFactory.Inst.GetLogger( typeof( BaseView ) );

      #endregion

      #region Properties
      /// <summary>
      /// These abstract strips let a subclass supply the menu, tool and status strip the view owns;
      /// ChildView hides them and merges them into the main form.
      /// </summary>
      protected abstract MenuStrip MenuStrip { get; set; }
      protected abstract ToolStrip ToolStrip { get; set; }
      protected abstract StatusStrip StatusStrip { get; set; }

		/// <summary>
		/// ChildView cancels closing while this is true.
		/// </summary>
		public bool IsDeviceInteraction { get; set; }
      public BaseModel Model { get; set; }
      #endregion

      private void InitInstance()
      {
         this.Load                              += this.PreCreateControls;
         this.Shown                             += this.PostCreateControls;
         this.Activated                         += this.OnFormActivated;
         this.KeyPreview = true;
      }

      #region IDisposable Members

      /// <summary>
      /// Raises the close events that are still missing, then disposes only when the form is not
      /// already disposing.
      /// </summary>
      protected override void Dispose( bool disposing_ )
      {
         if ( !this._formClosingFired )
         {
            // Cancel starts as false. A handler may still set it, but Dispose carries on either
            // way; FormClosing handlers, such as ChildView's, run here too.
            FormClosingEventArgs formClosingEventArgs = new FormClosingEventArgs( CloseReason.UserClosing, false );
            this.OnFormClosing(formClosingEventArgs);
         }

         if ( !this._formClosedFired )
         {
            FormClosedEventArgs formClosedEventArgs = new FormClosedEventArgs( CloseReason.UserClosing );
            this.OnFormClosed( formClosedEventArgs );
         }

         // While base.Dispose is running, Disposing is true, so a nested call skips this whole
         // block.
         if ( !this.Disposing )
         {
            this.Activated -= this.OnFormActivated;

            // Let's execute the latest code changes first.
            Thread.Sleep(0);

            if (!this.Disposing)
            {
               // If the form is still alive we do dispose it.
               Application.DoEvents();

               // A ChildView whose application is restarting skips base.Dispose, so its window is
               // not released here; components below are still disposed.
               if (this as ChildView != null)
               {
                  if ((this as ChildView)._isApplicationRestarting == false)
                  {
                     base.Dispose(disposing_);
                  }
               }
               else
               {
                  base.Dispose(disposing_);
               }

               if (disposing_ && components != null)
               {
                  components.Dispose();
                  components = null;
               }

            }
         }
      }

      #endregion

      #region IBaseView Members
      /// <summary>
      /// Callers that go through IBaseView reach the new Show below, not Form.Show.
      /// </summary>
      void IBaseView.Show()
      {
         this.Show();
      }

      public new void BringToFront()
      {
         // First restore minimized form
         if (this.WindowState == FormWindowState.Minimized)
         {
            this.WindowState = FormWindowState.Normal;
         }

         base.BringToFront();
      }

      #endregion

      public new void Show()
      {
         // Calls the new BringToFront, so a form shown while minimized is restored to normal size
         // before it is brought forward.
         base.Show();
         this.BringToFront();
      }

      #region Event Subscriptions

      public virtual void PreCreateControls(object sender_, EventArgs evArgs_)
      {
      }

      public virtual void PostCreateControls(object sender_, EventArgs evArgs_)
      {
      }

      #endregion

      private void OnFormActivated( object sender_, EventArgs evArgs_ )
      {
         // Only MDI containers act here; for other forms activation does nothing in this handler.
         if ( this.IsMdiContainer )
         {
            ReactivateMdiChild();
         }
      }

      protected override void OnFormClosing(FormClosingEventArgs evArgs_)
      {
         if ( !evArgs_.Cancel && this.Visible )
         {
            // Restore always to view closing UI events for the user (like value check, etc.).
            this.BringToFront();
         }

         // The base raises FormClosing to its handlers, and any of them may set Cancel.
         base.OnFormClosing( evArgs_ );

         // Mark closing event as fired to prohibit for calling twice.
         this._formClosingFired = !evArgs_.Cancel;
      }

      protected override void OnFormClosed( FormClosedEventArgs evArgs_ )
      {
         // Mark closed event as fired to prohibit for calling twice.
         this._formClosedFired = true;

         base.OnFormClosed( evArgs_ );
      }

      protected bool ReactivateMdiChild()
      {
         if ( this.InvokeRequired )
         {
            // Re-runs itself on the form's thread and returns that call's result.
            return (bool)this.Invoke( new Func< bool >( this.ReactivateMdiChild ) );
         }
         else
         {
         if ( this.IsMdiContainer )
         {
            Form oFormActiveChild = this.ActiveMdiChild;

            if ( oFormActiveChild != null )
            {
               // Activating null and then the same child cycles MDI activation back to that child.
               // The method returns true only when a child was active.
               this.ActivateMdiChild( null );
               this.ActivateMdiChild( oFormActiveChild );
               return true;
            }
         }

         return false;
      }
      }

      public virtual bool EnableCloseButton(bool enable_)
      {
         bool result = false;

         // When the call is marshalled, the caller gets false, because result is only set in the
         // UI-thread branch.
         if (this.InvokeRequired)
         {
            Action action = () => this.EnableCloseButton(enable_);

            this.Invoke(action);
         }
         else
         {
            try
            {
               // With false, GetSystemMenu returns the window's current system menu for changing.
               // A zero handle means there is none, and the method then returns false.
               IntPtr ptr = User32.GetSystemMenu( this.Handle, false );

               if (ptr.ToInt64() != 0)
               {
                  User32.MenuFlag flags = 0;

                  if (enable_)
                  {
                     flags |= User32.MenuFlag.ByCommand | User32.MenuFlag.Enabled;
                  }
                  else
                  {
                     flags |= User32.MenuFlag.ByCommand | User32.MenuFlag.GrayedOut;
                  }

                  // ByCommand makes SC_CLOSE count as a command id, not a position. DrawMenuBar
                  // redraws the frame so the new state of the Close button shows.
                  User32.EnableMenuItem( ptr, User32.WmSysCommand.SC_CLOSE, flags );
                  User32.DrawMenuBar( this.Handle );
                  result = true;
               }

            }
            catch( System.Exception ex)
            {
               // The failure is logged only when warn logging is on, and the method still reports
               // true.
               if ( _log.IsWarnEnabled )
               {
                  string strLog = "Exception in BaseView:EnableCloseButton({0}): {1}";
                  _log.WarnFormat( strLog, enable_ ? "true" : "false", ex.Message );
               }

               //Catch all exceptions
               result = true;
            }
         }

         return result;
      }

      public virtual bool EnableCloseButton()
      {
         return EnableCloseButton( true );
      }

      public virtual bool DisableCloseButton()
      {
         return EnableCloseButton( false );
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( BaseView ));
         this.SuspendLayout();
         // 
         // BaseView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "BaseView";
         this.ResumeLayout(false);

      }
   }
}
