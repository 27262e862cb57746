/*
 * A Windows Forms base form that ties an optional FormSession to the form's lifetime. The
 * constructor lets the session initialise against the form before designer layout runs, and an
 * uncancelled close shuts the session and drops it. Dispose raises the closing and closed events
 * itself if they have not fired, so session and subclass cleanup still run for a form disposed
 * without closing. When an MDI container is activated, it switches its active child away and back.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Sessions;

namespace Taldetec.Api.Gui.Forms.Templates
{
    public class BaseFormTemplate : Form
    {
        public BaseFormTemplate() : this(null)
        {
            
        }

        public BaseFormTemplate(FormSession session_)
        {
            Session = session_;
            // The session sees the form before InitializeComponent and InitInstance apply layout
            // and text settings.
            if (Session != null)
                Session.InitInCtor(this);
            InitializeComponent();
            InitInstance();
        }

        private void InitInstance()
        {
            Oem.OemSettings.SetTextStandard(this);
            AutoScaleMode = AutoScaleMode.Dpi;
            // Removing first keeps exactly one handler attached.
            Activated -= OnFormActivated;
            Activated += OnFormActivated;
            KeyPreview = true;
        }

        public FormSession Session { get; set; }

        /// <summary>
        /// Set by the close overrides and read by Dispose to avoid raising either event twice.
        /// </summary>
        private volatile bool _formClosingFired = false;
        private volatile bool _formClosedFired = false;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing_)
        {
            if (!_formClosingFired)
            {
                // Cancel starts false; Dispose continues even if a handler cancels.
                FormClosingEventArgs cancelEvArgs = new FormClosingEventArgs( CloseReason.UserClosing, false );
                OnFormClosing( cancelEvArgs );
            }

            if (!_formClosedFired)
            {
                FormClosedEventArgs closedEvArgs = new FormClosedEventArgs( CloseReason.UserClosing );
                OnFormClosed( closedEvArgs );
            }

            if (disposing_ && (components != null))
            {
                components.Dispose();
                components = null;
            }

            Activated -= OnFormActivated;

            base.Dispose(disposing_);
        }

        protected override void OnLoad(EventArgs evArgs_)
        {
            base.OnLoad(evArgs_);
        }

        private void OnFormActivated(object sender_, EventArgs evArgs_)
        {
            if (IsMdiContainer)
                ReactivateMdiChild();
        }

        protected override void OnFormClosing(FormClosingEventArgs evArgs_)
        {
            base.OnFormClosing(evArgs_);

            // A cancelled close leaves the flag false, so a later Dispose raises closing again.
            _formClosingFired = !evArgs_.Cancel;
            if (!evArgs_.Cancel && Session != null)
            {
                Session.Close();
                Session = null;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs evArgs_)
        {
            _formClosedFired = true;
            base.OnFormClosed(evArgs_);
        }

        protected bool ReactivateMdiChild()
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(ReactivateMdiChild));

            if (IsMdiContainer)
            {
                Form activeMdiChild = ActiveMdiChild;
                if (activeMdiChild != null)
                {
                    DeactivateCurrentMdiChild();
                    ActivateMdiChild(activeMdiChild);
                    return true;
                }
            }
            return false;
        }

        private void DeactivateCurrentMdiChild()
        {
            // A single child has no sibling to switch to, so the active child is cleared with null
            // instead (off Windows not: Mono's MdiClient takes no null child).
            if (MdiChildren.Length == 1)
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    ActivateMdiChild( null );
            }
            else
            {
                // Activates the first child that is not the active one, then returns.
                Form frmActive = ActiveMdiChild;
                foreach (var form in MdiChildren)
                {
                    if (!ReferenceEquals(form, frmActive))
                    {
                        ActivateMdiChild(form);
                        return;
                    }
                }
                // Reached only if every child is the active form.
                throw new ArgumentException();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseFormTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "BaseFormTemplate";
            this.Text = "BaseFormTemplate";
            this.ResumeLayout(false);

        }
    }
}
