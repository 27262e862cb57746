/*
 * Edits an eight-entry display mask as a column of check boxes, each tied to a position 1 to 8
 * that DisplayLoopMapping reads from or writes into a byte array. SetDisplayMask loads check
 * states from a caller's array, and GetDisplayMask builds a fresh array from them, so the check
 * boxes hold the only state between the two calls. Entries 1 to 3 start checked and disabled. The
 * OK and Cancel buttons are handed to the base class at construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data.Editors.DisplayLoop
{
	public class DisplayLoopControl : EditorControlBase
	{
		private ButtonCancel btnCancel;
		private ButtonOk btnOK;
		private System.Windows.Forms.ToolTip toolTipDescriptionEntry;
		private System.Windows.Forms.CheckBox checkItem1;
		private System.Windows.Forms.CheckBox checkItem2;
		private System.Windows.Forms.CheckBox checkItem3;
		private System.Windows.Forms.CheckBox checkItem4;
		private System.Windows.Forms.CheckBox checkItem5;
		private System.Windows.Forms.CheckBox checkItem6;
		private System.Windows.Forms.CheckBox checkItem7;
		private System.Windows.Forms.CheckBox checkItem8;
		private IContainer components = null;

		// Constructor
		public DisplayLoopControl()
		{
			InitializeComponent();

			// Must run after InitializeComponent, because the buttons passed here are only created
			// there and would still be null before it.
			InitInstance(btnOK, btnCancel);

			// Leaves items 1 to 3 checked and disabled, so the user can only toggle items 4 to 8.
			SetupFixedItems();
		}

		#region EditorControlBase Implementation

		protected override void SetupTranslatedTexts()
		{
			string itemText;
			// Incremented after each use, so the labels read "1. ..." through "8. ..." in the
			// order the blocks below run; reordering the blocks renumbers the labels without
			// changing which mask position each check box maps to.
			int itemNr = 1;

			itemText = MultiLangBase<ml>.ml_string(45, "Error code"); // Error code
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem1.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(46, "Error date"); // Error date
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem2.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(33, "Current meter reading"); // Current meter reading 
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem3.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(139, "Display test"); // Display test 
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem4.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(48, "Last due date"); // Last due date 
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem5.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(49, "Meter reading on last due date"); // Meter reading on last due date 
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem6.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(138, "Checksum"); // Checksum
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem7.Text = itemText;

			itemText = MultiLangBase<ml>.ml_string(17, "Radio mode"); // Radio mode
			itemText = String.Format("{0}. {1}", itemNr++, itemText);
			checkItem8.Text = itemText;
		}

		private void SetupFixedItems()
		{
			checkItem1.Checked = true;
			checkItem1.Enabled = false;

			checkItem2.Checked = true;
			checkItem2.Enabled = false;

			checkItem3.Checked = true;
			checkItem3.Enabled = false;
		}

		public override void SetDefaultFocus()
		{
			// Item 4 is the first check box that SetupFixedItems leaves enabled.
			TriggerTimerToSetFocus(checkItem4);
		}

		#endregion

		#region Public Methods (Set/Get)

		/// <summary>
		/// Overwrites every check box, including the disabled items 1 to 3, from positions 1 to 8
		/// of the array; if a position is clear here, its disabled box stays unchecked and the user
		/// cannot recheck it.
		/// </summary>
		public void SetDisplayMask(byte[] byteArray_)
		{
			checkItem1.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 1);
			checkItem2.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 2);
			checkItem3.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 3);
			checkItem4.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 4);
			checkItem5.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 5);
			checkItem6.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 6);
			checkItem7.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 7);
			checkItem8.Checked = DisplayLoopMapping.TestIfSet(byteArray_, 8);
		}

		public byte[] GetDisplayMask()
		{
			// Each call below writes one item position; anything those calls leave untouched keeps
			// the zero it got at allocation.
			byte[] byteArray = new byte[11]; // init zero

			DisplayLoopMapping.SetItemOnOff(byteArray, 1, checkItem1.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 2, checkItem2.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 3, checkItem3.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 4, checkItem4.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 5, checkItem5.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 6, checkItem6.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 7, checkItem7.Checked);
			DisplayLoopMapping.SetItemOnOff(byteArray, 8, checkItem8.Checked);

			return byteArray;
		}

		#endregion

		#region Windows Form Designer

		// Clean up any resources being used
		protected override void Dispose(bool disposing)
		{
			// The tooltip was created inside this container, so disposing the container also
			// releases the tooltip.
			if(disposing && components != null)
				components.Dispose();        
			base.Dispose(disposing);
		}

		// Required method for Designer support
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTipDescriptionEntry = new System.Windows.Forms.ToolTip(this.components);
			this.checkItem1 = new System.Windows.Forms.CheckBox();
			this.checkItem2 = new System.Windows.Forms.CheckBox();
			this.checkItem3 = new System.Windows.Forms.CheckBox();
			this.checkItem4 = new System.Windows.Forms.CheckBox();
			this.checkItem5 = new System.Windows.Forms.CheckBox();
			this.checkItem6 = new System.Windows.Forms.CheckBox();
			this.checkItem7 = new System.Windows.Forms.CheckBox();
			this.checkItem8 = new System.Windows.Forms.CheckBox();
			this.btnCancel = new Taldetec.Api.Gui.Elements.Buttons.ButtonCancel();
			this.btnOK = new Taldetec.Api.Gui.Elements.Buttons.ButtonOk();
			this.SuspendLayout();
			// 
			// toolTipDescriptionEntry
			// 
			this.toolTipDescriptionEntry.AutoPopDelay = 5000;
			this.toolTipDescriptionEntry.InitialDelay = 0;
			this.toolTipDescriptionEntry.ReshowDelay = 100;
			// 
			// checkItem1
			// 
			this.checkItem1.AutoSize = true;
			this.checkItem1.Location = new System.Drawing.Point(30, 14);
			this.checkItem1.Name = "checkItem1";
			this.checkItem1.Size = new System.Drawing.Size(70, 17);
			this.checkItem1.TabIndex = 0;
			this.checkItem1.Text = "activated";
			this.checkItem1.UseVisualStyleBackColor = true;
			// 
			// checkItem2
			// 
			this.checkItem2.AutoSize = true;
			this.checkItem2.Location = new System.Drawing.Point(30, 37);
			this.checkItem2.Name = "checkItem2";
			this.checkItem2.Size = new System.Drawing.Size(70, 17);
			this.checkItem2.TabIndex = 1;
			this.checkItem2.Text = "activated";
			this.checkItem2.UseVisualStyleBackColor = true;
			// 
			// checkItem3
			// 
			this.checkItem3.AutoSize = true;
			this.checkItem3.Location = new System.Drawing.Point(30, 60);
			this.checkItem3.Name = "checkItem3";
			this.checkItem3.Size = new System.Drawing.Size(70, 17);
			this.checkItem3.TabIndex = 2;
			this.checkItem3.Text = "activated";
			this.checkItem3.UseVisualStyleBackColor = true;
			// 
			// checkItem4
			// 
			this.checkItem4.AutoSize = true;
			this.checkItem4.Location = new System.Drawing.Point(30, 83);
			this.checkItem4.Name = "checkItem4";
			this.checkItem4.Size = new System.Drawing.Size(70, 17);
			this.checkItem4.TabIndex = 3;
			this.checkItem4.Text = "activated";
			this.checkItem4.UseVisualStyleBackColor = true;
			// 
			// checkItem5
			// 
			this.checkItem5.AutoSize = true;
			this.checkItem5.Location = new System.Drawing.Point(30, 106);
			this.checkItem5.Name = "checkItem5";
			this.checkItem5.Size = new System.Drawing.Size(70, 17);
			this.checkItem5.TabIndex = 4;
			this.checkItem5.Text = "activated";
			this.checkItem5.UseVisualStyleBackColor = true;
			// 
			// checkItem6
			// 
			this.checkItem6.AutoSize = true;
			this.checkItem6.Location = new System.Drawing.Point(30, 129);
			this.checkItem6.Name = "checkItem6";
			this.checkItem6.Size = new System.Drawing.Size(70, 17);
			this.checkItem6.TabIndex = 5;
			this.checkItem6.Text = "activated";
			this.checkItem6.UseVisualStyleBackColor = true;
			// 
			// checkItem7
			// 
			this.checkItem7.AutoSize = true;
			this.checkItem7.Location = new System.Drawing.Point(30, 152);
			this.checkItem7.Name = "checkItem7";
			this.checkItem7.Size = new System.Drawing.Size(70, 17);
			this.checkItem7.TabIndex = 6;
			this.checkItem7.Text = "activated";
			this.checkItem7.UseVisualStyleBackColor = true;
			// 
			// checkItem8
			// 
			this.checkItem8.AutoSize = true;
			this.checkItem8.Location = new System.Drawing.Point(30, 175);
			this.checkItem8.Name = "checkItem8";
			this.checkItem8.Size = new System.Drawing.Size(70, 17);
			this.checkItem8.TabIndex = 7;
			this.checkItem8.Text = "activated";
			this.checkItem8.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(155, 205);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(128, 25);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(21, 205);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(128, 25);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// DisplayLoopControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.checkItem8);
			this.Controls.Add(this.checkItem7);
			this.Controls.Add(this.checkItem6);
			this.Controls.Add(this.checkItem5);
			this.Controls.Add(this.checkItem4);
			this.Controls.Add(this.checkItem3);
			this.Controls.Add(this.checkItem2);
			this.Controls.Add(this.checkItem1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "DisplayLoopControl";
			this.Size = new System.Drawing.Size(306, 245);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
