/*
 * Shows a top-most, fixed-size status dialog that stays hidden until a message arrives through
 * EventManager.ShowInteractionMsg or a direct SetInformation call. While it is shown, it disables
 * a parent form: the form passed to the constructor, else MdiParent, else the main form from
 * InvokeHelper. The close button, Alt+F4, Enter and Escape hide it again and re-enable the parent
 * found the same way. InitializeComponent must run before InitInstance, which puts the
 * StatusViewer into Workspace and then subscribes the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Enums;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Gui.Forms {
	public sealed class InteractionStatusForm
		: Form {

		/// <summary>
		/// Captures the ASCII letter or digit after an ampersand, and SetTitleText keeps only that
		/// character, so "&amp;Readout..." becomes "Readout..." in the caption.
		/// </summary>
		private static readonly  Regex  _titleRegex = new Regex("&([a-zA-Z0-9])");

		#region Member Variables
		private StatusViewer    _statusViewer;
		/// <summary>
		/// Form disabled while the dialog is shown; when null, the MdiParent and then the main form
		/// are used instead.
		/// </summary>
		private Form            _formToBlock = null;
		private Foot            Footer;
		private ButtonClose     btnClose;
		private Panel           Workspace;
		private Label           Copyright;
		private IContainer      _components = null;
		#endregion // Member Variables

		#region Constructors
		public InteractionStatusForm(Form formToBlock_ = null) {
			_formToBlock  = formToBlock_;

			KeyPreview = true;

			InitializeComponent();
			InitInstance();
		}
		#endregion // Constructors

		#region Initialization

		private void InitInstance() {
			this.SuspendLayout();

			OemDesign    odes = new OemDesign(OemSettings.TextColorDisabled,
			                                  OemSettings.FillColorBase,
			                                  OemSettings.FontStandard,
			                                  FontStyle.Bold);

			_statusViewer = new StatusViewer(odes);
			_statusViewer.PreCreateControls(this, new EventArgs());
			Workspace.SuspendLayout();
			Workspace.Controls.Add(_statusViewer);

			SetTitleText();
			odes.ApplyTo(this);

			Workspace.ResumeLayout(false);
			this.ResumeLayout(false);

			Visible = false;

			RegisterEventHandler();
		}

		private void RegisterEventHandler() {
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDown);
			this.btnClose.Click += new System.EventHandler(OnBtnClose_Click);
			this.Load += new System.EventHandler(OnLoad);

			EventManager.ShowInteractionMsg += new System.EventHandler<Taldetec.Api.Common.Events.InteractionResultEventArgs>(OnShowIntMsg);
		}

		/// <summary>
		/// Each removal has its own try block, so a failure in one does not skip the others.
		/// </summary>
		~InteractionStatusForm() {
			UnRegisterEventHandler();
		}

		private void UnRegisterEventHandler() {
			try {
				EventManager.ShowInteractionMsg -= new System.EventHandler<Taldetec.Api.Common.Events.InteractionResultEventArgs>(OnShowIntMsg);
			} catch { }
			try {
				this.Load -= new System.EventHandler(OnLoad);
			} catch { }
			try {
				this.btnClose.Click -= new System.EventHandler(OnBtnClose_Click);
			} catch { }
		}

		private void OnShowIntMsg(object sender_, InteractionResultEventArgs evArgs_) {
			SetInformation(evArgs_.Message, evArgs_.Level, evArgs_.TitleText);
		}

		private void OnLoad(object sender_, EventArgs evArgs_) {
			SetOemSettings();

			// The designer docks Workspace at Top with a fixed height; at run time it fills the
			// space above the footer.
			if (DesignMode == false) {
				Workspace.Dock = DockStyle.Fill;
			}

			CenterToScreen();
			this.SuspendLayout();
		}

		private void OnBtnClose_Click(object sender_, EventArgs evArgs_) {
			Visible = false;

			// This uses the same fallback chain as SetInformation, so normally the same form that
			// was disabled on show is re-enabled here.
			Form parent = this._formToBlock ?? MdiParent ?? InvokeHelper.GetMainForm();

			if (parent != null) {
				parent.Enabled = true;
				parent.Focus();
				parent.BringToFront();
			}
		}

		private void OnKeyDown(object sender_, System.Windows.Forms.KeyEventArgs evArgs_) {
			// Alt+F4 is marked handled and sent through the close button, so it hides the dialog
			// and re-enables the parent just as a click does.
			if (evArgs_.Alt && evArgs_.KeyCode == Keys.F4) {
				evArgs_.Handled = true;
				btnClose.PerformClick();
			}
		}

		#endregion // Initialization

		#region Methods

		/// <summary>
		/// A second call while the dialog is visible only replaces the title and status, and leaves
		/// the parent disabled.
		/// </summary>
		public void SetInformation(string displayString_, StatusLevel statusLevel_, string titleText_) {
			Form parent = _formToBlock ?? MdiParent ?? InvokeHelper.GetMainForm();

			if (parent != null) {
				parent.Enabled = false;
			}

			SetTitleText(titleText_);
			_statusViewer.SetStatus(displayString_, statusLevel_);

			Visible = true;
			this.Focus();
		}

		private void SetOemSettings() {
			OemSettings.SetTextStandard(this);
			OemSettings.SetTextStandard(this.Workspace);
			OemSettings.SetTextTitle(this.Footer, OemSettings.FillColorFooter);
			OemSettings.SetTextFooter(this.btnClose);
			this.Icon = OemSettings.AppIcon;
		}

		private void SetTitleText(String titleText_ = null) {
			string s = titleText_;

			if (string.IsNullOrEmpty(s)) {
				s = MultiLangBase<ml>.ml_string(75, "&Readout...");
			}
			s = _titleRegex.Replace(s, "$1");
			Text = s;
		}
		#endregion // Methods

		#region Overrides
		protected override void Dispose(bool disposing_) {
			if (disposing_ && (_components != null)) {
				_components.Dispose();
			}

			base.Dispose(disposing_);
		}

		#endregion // Overrides

		#region Windows Form Designer generated code

		/// <summary>
		/// btnClose is both AcceptButton and CancelButton, so Enter and Escape click it; the
		/// caption set here keeps its ampersand until InitInstance calls SetTitleText.
		/// </summary>
		private void InitializeComponent() {
			this.Footer = new Taldetec.Api.Gui.Foot();
			this.Copyright = new System.Windows.Forms.Label();
			this.btnClose = new Taldetec.Api.Gui.Elements.Buttons.ButtonClose();
			this.Workspace = new System.Windows.Forms.Panel();
			this.Footer.SuspendLayout();
			this.SuspendLayout();
			// 
			// Footer
			// 
			this.Footer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Footer.Controls.Add(this.Copyright);
			this.Footer.Controls.Add(this.btnClose);
			this.Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Footer.Location = new System.Drawing.Point(0, 99);
			this.Footer.Margin = new System.Windows.Forms.Padding(4);
			this.Footer.MaximumSize = new System.Drawing.Size(2400, 58);
			this.Footer.Name = "Footer";
			this.Footer.Padding = new System.Windows.Forms.Padding(6);
			this.Footer.Size = new System.Drawing.Size(857, 58);
			this.Footer.TabIndex = 3;
			// 
			// Copyright
			// 
			this.Copyright.AutoSize = true;
			this.Copyright.Font = new System.Drawing.Font("Arial", 6F);
			this.Copyright.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Copyright.Location = new System.Drawing.Point(15, 25);
			this.Copyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Copyright.Name = "Copyright";
			this.Copyright.Size = new System.Drawing.Size(0, 13);
			this.Copyright.TabIndex = 2;
			this.Copyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(726, 6);
			this.btnClose.Margin = new System.Windows.Forms.Padding(4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(125, 46);
			this.btnClose.TabIndex = 1;
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// Workspace
			// 
			this.Workspace.Dock = System.Windows.Forms.DockStyle.Top;
			this.Workspace.Location = new System.Drawing.Point(0, 0);
			this.Workspace.Margin = new System.Windows.Forms.Padding(4);
			this.Workspace.MaximumSize = new System.Drawing.Size(99999, 100);
			this.Workspace.MinimumSize = new System.Drawing.Size(500, 100);
			this.Workspace.Name = "Workspace";
			this.Workspace.Size = new System.Drawing.Size(857, 100);
			this.Workspace.TabIndex = 2;
			// 
			// InteractionStatusForm
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = false;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(857, 157);
			this.ControlBox = false;
			this.Controls.Add(this.Workspace);
			this.Controls.Add(this.Footer);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = false;
			this.IsMdiContainer = false;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(875, 204);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(875, 204);
			this.Name = "InteractionStatusForm";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.ShowIcon = true;
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = MultiLangBase<ml>.ml_string(75, "&Readout...");
			this.TopMost = true;
			this.Footer.ResumeLayout(false);
			this.Footer.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
