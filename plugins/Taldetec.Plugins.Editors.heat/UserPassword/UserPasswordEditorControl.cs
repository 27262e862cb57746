#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Data.Editors;
using ApiLanguage = Taldetec.Api.ml;

#endregion

namespace Taldetec.Plugins.Editors.heat.UserPassword
{
	/// <summary>
	/// Popup control to edit the device user name and password.
	/// </summary>
	public class UserPasswordEditorControl : EditorPopupUserControl
	{
		#region Fields

		/// <summary>
		/// Is set when the first textbox has got focus.
		/// </summary>
		bool _bFocus = false;

		/// <summary>
		/// The pasword length.
		/// </summary>
		const short PassWordLength = 3;

		/// <summary>
		/// The WM_PRINTCLIENT windows message.
		/// </summary>
		const int WmPrintClient = 0x0318;

		/// <summary>
		/// Is the cancel button.
		/// </summary>
		private ButtonCancel btnCancel;

		/// <summary>
		/// Is the OK button.
		/// </summary>
		private ButtonOk btnOK;

		/// <summary>
		/// The label control to name the confirm text box.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lbConfirmPwd;

		/// <summary>
		/// The label control to name the text box.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lbPassword;

		/// <summary>
		/// The tool tip showing the description.
		/// </summary>
		private ToolTip toolTipDescriptionEntry;

		/// <summary>
		/// The user password text box.
		/// </summary>
		private AllowedCharsTextBox teUserPwd;

		/// <summary>
		/// The confirm user password text box.
		/// </summary>
		private AllowedCharsTextBox teConfirmPwd;

		/// <summary>
		/// The private identification number label.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lbPIN;

		/// <summary>
		/// The private identification number text box.
		/// </summary>
		private TextBox tePin;

		/// <summary>
		/// The user name text box.
		/// </summary>
		private AllowedCharsTextBox teName;

		/// <summary>
		/// The label control to name the name text box.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lbName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UserPasswordEditorControl"/> class.
		/// </summary>
		public UserPasswordEditorControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lbName.Text = ApiLanguage.ml_string(66, "Device name");
			lbPassword.Text = ApiLanguage.ml_string(87, "Device password");
			lbConfirmPwd.Text = ApiLanguage.ml_string(157, "Confirm");
			this.lbPIN.Text = MultiLangBase<Taldetec.Plugins.Editors.heat.HeatEditorsLanguage>.ml_string(11002, "PIN");

			int iTabIndex = 0;

			// Name, password and confirm boxes share one length and upper casing, so IsPwdOk can
			// compare lengths and text directly.
			teName.CharacterCasing = CharacterCasing.Upper;
			teName.MaxLength = PassWordLength;
			teName.TabIndex = iTabIndex++;
			teUserPwd.CharacterCasing = CharacterCasing.Upper;
			teUserPwd.PasswordChar = '*';
			teUserPwd.MaxLength = PassWordLength;
			teUserPwd.TabIndex = iTabIndex++;
			teConfirmPwd.CharacterCasing = CharacterCasing.Upper;
			teConfirmPwd.PasswordChar = '*';
			teConfirmPwd.MaxLength = PassWordLength;
			teConfirmPwd.TabIndex = iTabIndex++;
			this.tePin.CharacterCasing = CharacterCasing.Upper;
			// '\0' turns masking off, so the derived PIN shows in clear while the password boxes
			// show '*'.
			this.tePin.PasswordChar = '\0';
			this.tePin.MaxLength = PassWordLength;
			// The PIN is only ever written by code after a match, so the box stays disabled.
			this.tePin.Enabled = false;
			// OK starts disabled and is enabled only by EnterPasswordKeyUp once all three entries
			// pass IsPwdOk.
			btnOK.Enabled = false;
			btnOK.TabIndex = iTabIndex++;
			btnCancel.Enabled = true;
			btnCancel.TabIndex = iTabIndex++;

			//adjust the size of the control to make it wholly visible
			int iSize1 = lbPassword.Width + teUserPwd.Width;
			int iSize2 = lbConfirmPwd.Width + teConfirmPwd.Width;
			int iMaxSize = Math.Max(iSize1, iSize2);
			// Widen to the wider label and box row plus three left margins, e.g. 113 + 100 + 3 *
			// 14 = 255; the control only grows here, never shrinks.
			int iSize = iMaxSize + 3 * lbPassword.Left;
			if (iSize > Width)
				Width = iSize;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// When OK button pressed.
		/// </summary>
		/// <param name="sender_">The object sender.</param>
		/// <param name="evArgs_">The event argument.</param>
		void BtnOKClick(object sender_, EventArgs evArgs_)
		{
			// Checked again on click because OK could be reached by a path other than the key
			// handler.
			if (IsPwdOk())
				OkExit();	// Save changes to data item and then exit popUp
		}

		/// <summary>
		/// When cancel button pressed.
		/// </summary>
		/// <param name="sender_">The object sender.</param>
		/// <param name="evArgs_">The event argument.</param>
		void BtnCancelClick(object sender_, EventArgs evArgs_)
		{
			ClosePopup(false);	// Exit without changing data item
		}

		/// <summary>
		/// When key is released, read new password and do logical check.
		/// </summary>
		/// <param name="sender_">The object sender.</param>
		/// <param name="evArgs_">The event argument.</param>
		void EnterPasswordKeyUp(object sender_, KeyEventArgs evArgs_)
		{
			// Runs on every key release in any of the three boxes, so the PIN and OK state follow
			// each keystroke, including deletions.
			if (IsPwdOk())
			{
				this.btnOK.Enabled = true;
				// Moves focus to OK so Enter confirms right after the last matching character.
				this.ActiveControl = this.btnOK;
				ushort uPassword = Convertor.EncodeUser(this.teUserPwd.Text);
				this.tePin.Text = Convertor.Password2Pin(uPassword);
			}
			else
			{
				this.btnOK.Enabled = false;
				// Clearing the PIN on mismatch keeps it from showing a value for a password no
				// longer entered.
				this.tePin.Text = string.Empty;
			}
		}

		/// <summary>
		/// Determines whether is the password ok.
		/// </summary>
		/// <returns>True is the password is corect, otherwise false.</returns>
		bool IsPwdOk()
		{
			if (teName != null && teUserPwd != null && teConfirmPwd != null)
			{
				// All three boxes must hold exactly three characters and the two password entries
				// must match; an empty or shorter entry always fails.
				bool b = teName.TextLength == PassWordLength && teUserPwd.Text == teConfirmPwd.Text &&
				         teUserPwd.TextLength == PassWordLength && teConfirmPwd.TextLength == PassWordLength;
				return b;
			}
			else
				return false;
		}

		/// <summary>
		/// When mouse pass over password textboxes.
		/// </summary>
		/// <param name="sender_">The object sender.</param>
		/// <param name="evArgs_">The event argument.</param>
		void PasswordTextboxMouseMove(object sender_, MouseEventArgs evArgs_)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Loads new data from the data item to the gui.
		/// </summary>
		protected override void DataToGui()
		{
			DataItemUserIdBase dataItem = base.DataItemValue as DataItemUserIdBase;
			if (dataItem != null)
			{
				if (dataItem.Id == EDataItem.ContributorUserName)
				{
					bool bIsCameraUnit = dataItem.ReadOnlyInEditor;

					// Get the user name
					ushort uUserName = (ushort)(dataItem.ItemValue & 0xffff);
					teName.Text = Convertor.DecodeUser(uUserName);

					// Clear the password text boxes on each activate otherwise it is not
					// clear that the displayed empty text is the same as the data item.
					this.teUserPwd.Text = string.Empty;
					this.teConfirmPwd.Text = string.Empty;
					this.tePin.Text = string.Empty;

					// The user name can only be changed when the item is not read-only in the editor.
					teName.Enabled = !bIsCameraUnit;

					// Set highlighted focus at once:
					Focus();

					// When the name is locked, focus goes straight to the password box since the
					// name box is disabled.
					if (!bIsCameraUnit)
					{
						teName.Focus();
						teName.SelectAll();
					}
					else
					{
						teUserPwd.Focus();
						teUserPwd.SelectAll();
					}
				}
			}

			// Disable always
			btnOK.Enabled = false;
		}

		/// <summary>
		/// Saves the data item from the gui.
		/// </summary>
		public override void GuiToData()
		{
			DataItemUserIdBase dataItem = base.DataItemValue as DataItemUserIdBase;
			if (dataItem != null)
			{
				if (dataItem.Id == EDataItem.ContributorUserName)
				{
					// Nothing is written unless both name and password are complete and the editor
					// reports a change; a half-filled entry leaves both items as they were.
					if (teName.Text.Length == PassWordLength && teUserPwd.Text.Length == PassWordLength && IsModified())
					{
						// save username, EDataItem.ContributorUserName, and the password, EDataItem.ContributorUserId
						dataItem.ItemValue = Convertor.EncodeUser(teName.Text);

						// Get the integer item for the password
						DataItemInteger passwordIntItem = dataItem.ItemCollection.Find(EDataItem.ContributorUserId) as DataItemInteger;
						if (passwordIntItem != null)
						{
							passwordIntItem.ItemValue = Convertor.EncodeUser(teUserPwd.Text);
							// An encoded value of zero marks the password item invalid.
							bool bValid = passwordIntItem.ItemValue > 0;
							passwordIntItem.Valid = bValid;
						}
					}
				}
			}
		}

		#endregion

		#region Override

		/// <summary>
		/// Called when user has left.
		/// </summary>
		/// <param name="evArgs_">The event argument.</param>
		protected override void OnLeave(EventArgs evArgs_)
		{
			base.OnLeave(evArgs_);	// Base class exits editpanel if not forms editor
			// Reset so the next WM_PRINTCLIENT after re-entry may select the name text again.
			_bFocus = false;
		}

		/// <summary>
		/// Windows callback.
		/// </summary>
		/// <param name="msg_">Message.</param>
		protected override void WndProc(ref Message msg_)
		{
			base.WndProc(ref msg_);

			// Only WM_PRINTCLIENT is handled here; the base class has already processed every
			// message.
			if (msg_.Msg != WmPrintClient)
				return;

			if (_bFocus)
				return;

			if (teName != null && !teName.Focused)
			{
				Control focusedControl = Utils.GetFocusedChildCtrl(this);
				// Selects the name only when no child holds focus or a button does, so typing in a
				// text box is never disturbed.
				if (focusedControl == null || focusedControl is Button)
				{
					this.teName.SelectAll();
					// Set only if the name box really took focus, so the selection is retried on
					// later repaints until it does.
					this._bFocus = this.teName.Focused;
				}
			}
		}

		/// <summary>
		/// Paint the control.
		/// </summary>
		/// <param name="evArgs_">Paint event argument</param>
		protected override void OnPaint(PaintEventArgs evArgs_)
		{
			base.OnPaint(evArgs_);
			// Re-centred on each paint because the constructor may have widened the control.
			Utils.CenterControls(this.Width, btnOK, btnCancel);
		}

		/// <summary>
		/// Called when [dispose].
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new ButtonCancel();
			this.btnOK = new ButtonOk();
			this.lbConfirmPwd = new DevExpress.XtraEditors.LabelControl();
			this.lbPassword = new DevExpress.XtraEditors.LabelControl();
			this.toolTipDescriptionEntry = new System.Windows.Forms.ToolTip(this.components);
			this.teUserPwd = new Taldetec.Api.Gui.Editors.AllowedCharsTextBox();
			this.teConfirmPwd = new Taldetec.Api.Gui.Editors.AllowedCharsTextBox();
			this.lbPIN = new DevExpress.XtraEditors.LabelControl();
			this.tePin = new System.Windows.Forms.TextBox();
			this.teName = new Taldetec.Api.Gui.Editors.AllowedCharsTextBox();
			this.lbName = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(169, 167);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(128, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			//
			// btnOK
			//
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ImeMode = ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(14, 167);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(128, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			//
			// lbConfirmPwd
			//
			this.lbConfirmPwd.Appearance.Font = new Font("Arial", 9F);
			this.lbConfirmPwd.ImeMode = ImeMode.NoControl;
			this.lbConfirmPwd.Location = new System.Drawing.Point(14, 81);
			this.lbConfirmPwd.Name = "lbConfirmPwd";
			this.lbConfirmPwd.Size = new System.Drawing.Size(52, 17);
			this.lbConfirmPwd.TabIndex = 109;
			this.lbConfirmPwd.Text = "Confirm";
			//
			// lbPassword
			//
			this.lbPassword.Appearance.Font = new Font("Arial", 9F);
			this.lbPassword.Location = new System.Drawing.Point(14, 48);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(113, 17);
			this.lbPassword.TabIndex = 108;
			this.lbPassword.Text = "Device password";
			//
			// toolTipDescriptionEntry
			//
			this.toolTipDescriptionEntry.AutoPopDelay = 5000;
			this.toolTipDescriptionEntry.InitialDelay = 0;
			this.toolTipDescriptionEntry.ReshowDelay = 100;
			//
			// teUserPwd
			//
			this.teUserPwd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.teUserPwd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.teUserPwd.Location = new System.Drawing.Point(197, 46);
			this.teUserPwd.MaxLength = 3;
			this.teUserPwd.Name = "teUserPwd";
			this.teUserPwd.Size = new System.Drawing.Size(100, 23);
			this.teUserPwd.TabIndex = 1;
			this.teUserPwd.KeyUp += new KeyEventHandler(this.EnterPasswordKeyUp);
			this.teUserPwd.MouseMove += new MouseEventHandler(this.PasswordTextboxMouseMove);
			//
			// teConfirmPwd
			//
			this.teConfirmPwd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.teConfirmPwd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.teConfirmPwd.Location = new System.Drawing.Point(197, 79);
			this.teConfirmPwd.MaxLength = 3;
			this.teConfirmPwd.Name = "teConfirmPwd";
			this.teConfirmPwd.Size = new System.Drawing.Size(100, 23);
			this.teConfirmPwd.TabIndex = 2;
			this.teConfirmPwd.KeyUp += new KeyEventHandler(this.EnterPasswordKeyUp);
			//
			// lbPIN
			//
			this.lbPIN.Appearance.Font = new Font("Arial", 9F);
			this.lbPIN.ImeMode = ImeMode.NoControl;
			this.lbPIN.Location = new System.Drawing.Point(14, 114);
			this.lbPIN.Name = "lbPIN";
			this.lbPIN.Size = new System.Drawing.Size(23, 17);
			this.lbPIN.TabIndex = 112;
			this.lbPIN.Text = "PIN";
			//
			// tePin
			//
			this.tePin.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tePin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tePin.Location = new System.Drawing.Point(197, 112);
			this.tePin.MaxLength = 3;
			this.tePin.Name = "tePin";
			this.tePin.ReadOnly = true;
			this.tePin.Size = new System.Drawing.Size(100, 23);
			this.tePin.TabIndex = 113;
			//
			// teName
			//
			this.teName.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.teName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.teName.Location = new System.Drawing.Point(197, 12);
			this.teName.MaxLength = 3;
			this.teName.Name = "teName";
			this.teName.Size = new System.Drawing.Size(100, 23);
			this.teName.TabIndex = 0;
			this.teName.KeyUp += new KeyEventHandler(this.EnterPasswordKeyUp);
			//
			// lbName
			//
			this.lbName.Appearance.Font = new Font("Arial", 9F);
			this.lbName.Location = new System.Drawing.Point(14, 12);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(86, 17);
			this.lbName.TabIndex = 108;
			this.lbName.Text = "Device name";
			//
			// UserPasswordEditorControl
			//
			this.AccessibleName = "ru";
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.teName);
			this.Controls.Add(this.tePin);
			this.Controls.Add(this.lbPIN);
			this.Controls.Add(this.teConfirmPwd);
			this.Controls.Add(this.teUserPwd);
			this.Controls.Add(this.lbConfirmPwd);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MinimumSize = new System.Drawing.Size(274, 165);
			this.Name = "UserPasswordEditorControl";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(314, 211);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
