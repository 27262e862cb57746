/*
 * Edits an integer data item as a bit set whose low ten bits are shown as ten check boxes, one per
 * display level. DataToGui loads the item value and an optional related mask into the boxes.
 * GuiToData packs the checked boxes back into an integer and writes it only when the popup reports
 * a modification. The order of _levels fixes the bit mapping for both directions: entry n stands
 * for bit 1 << n. OK and Cancel leave the popup through base class calls.
 */
namespace Taldetec.Plugins.Editors.heat.DisplayLevels
{
  #region using

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using DevExpress.XtraEditors;

  using Taldetec.Api.Data.DataItems;
  using Taldetec.Data.DevExEditors;
  using Taldetec.Api.Gui.Editors;
  using Taldetec.Data.Editors;
  using Taldetec.Api.Tools;
  using Taldetec.Api.MultiLang;
  using Taldetec.Api.Gui.Elements.Buttons;

  #endregion

  /// <summary>
  /// Pairs the popup container editor with DisplayLevelsEditorControl as its popup content and adds
  /// no behaviour of its own.
  /// </summary>
  public class DisplayLevelsEditor : PopupContainerEditEx<DisplayLevelsEditor, DisplayLevelsEditorControl, EditStyleDisableTextEditor>, IEditorValueNotEditable
  {
    #region constructor

    public DisplayLevelsEditor()
    {
    }
    #endregion

  }
  public class DisplayLevelsEditorControl : EditorPopupUserControl
  {
    #region fields
    private ButtonCancel btnCancel;
    private ButtonOk btnOK;
    private CheckEdit ceLevel0;
    private CheckEdit ceLevel1;
    private CheckEdit ceLevel2;
    private CheckEdit ceLevel3;
    private CheckEdit ceLevel4;
    private CheckEdit ceLevel5;
    private CheckEdit ceLevel6;
    private CheckEdit ceLevel7;
    private CheckEdit ceLevel8;
    private CheckEdit ceLevel9;
    /// <summary>
    /// Filled in the constructor from level 0 to level 9; SetLevels and GetLevels shift one bit per
    /// entry, so reordering this list remaps every bit.
    /// </summary>
    private readonly List<CheckEdit> _levels = new List<CheckEdit>();
    private IContainer components = null;
    #endregion

    #region constructors

    public DisplayLevelsEditorControl()
    {
      InitializeComponent();
      this.ceLevel0.Text = "0.Current consumption";
      this.ceLevel1.Text = "1. Consumption values yearly";
      this.ceLevel2.Text = HeatEditorsLanguage.ml_string(11005,"2. Current values");
      this.ceLevel3.Text = HeatEditorsLanguage.ml_string(11006,"3. Parameters");
      this.ceLevel4.Text = HeatEditorsLanguage.ml_string(11007, "4. Connections");
      this.ceLevel5.Text = HeatEditorsLanguage.ml_string(11008, "5. Monthly values for heat");
      this.ceLevel6.Text = HeatEditorsLanguage.ml_string(11009, "6. Monthly values for cold");
      this.ceLevel7.Text = HeatEditorsLanguage.ml_string(11010, "7. Monthly values Imp1");
      this.ceLevel8.Text = HeatEditorsLanguage.ml_string(11003, "8. Monthly values Imp2");
      this.ceLevel9.Text = HeatEditorsLanguage.ml_string(11004, "9. Maximum values");
      // Add order must match level numbers: ceLevel0 is bit 0x001, ceLevel9 is bit 0x200.
      this._levels.Add(this.ceLevel0);
      this._levels.Add(this.ceLevel1);
      this._levels.Add(this.ceLevel2);
      this._levels.Add(this.ceLevel3);
      this._levels.Add(this.ceLevel4);
      this._levels.Add(this.ceLevel5);
      this._levels.Add(this.ceLevel6);
      this._levels.Add(this.ceLevel7);
      this._levels.Add(this.ceLevel8);
      this._levels.Add(this.ceLevel9);
    }
    #endregion

    #region methods

    protected override void DataToGui()
    {
      // Default 0x03ff has all ten bits set, so without a related mask every level from 2 upward
      // is enabled.
      Int32 displayMask = 0x03ff;
      DataItemInteger dataItem = this.DataItemValue as DataItemInteger;
      // Any other item type leaves the boxes in their previous state.
      if (dataItem == null)
        return;
      IRelatedDataItem relatedDataItem = dataItem as IRelatedDataItem;
      if (relatedDataItem != null)
      {
        // The related item may carry no mask item; then the all-levels default stays.
        DataItemInteger rMask = relatedDataItem.RelatedMask;
        if (rMask != null)
          displayMask = rMask.ItemValue;
      }
      SetLevels(dataItem.ItemValue, displayMask);
    }

    public override void GuiToData()
    {
      DataItemInteger dataItem = this.DataItemValue as DataItemInteger;
      if (dataItem != null)
      {
        if (this.IsModified())
        {
          Int32 newValues = GetLevels();
          // Skips the assignment when the packed bits equal the stored value, for example after a
          // box is toggled and toggled back.
          if (dataItem.ItemValue != newValues)
            dataItem.ItemValue = newValues;
        }
      }
    }

    /// <summary>
    /// Example: levelBits_ 0x0015 checks levels 0, 2 and 4, and displayMask_ 0x0010 enables only
    /// level 4 among levels 2 to 9, so level 2 shows checked but disabled.
    /// </summary>
    private void SetLevels(Int32 levelBits_, Int32 displayMask_)
    {			// load all levels
      Int32 level = 0x01;
      foreach (CheckEdit checkEdit in this._levels)
      {
        if ((levelBits_ & level) > 0)
          checkEdit.CheckState = CheckState.Checked;
        else
          checkEdit.CheckState = CheckState.Unchecked;
        // Bits 0x01 and 0x02 are skipped, so levels 0 and 1 keep the enabled state set in
        // InitializeComponent.
        if (level >= 0x04)
        {
          if ((displayMask_ & level) > 0)
            checkEdit.Enabled = true;
          else
            checkEdit.Enabled = false;
        }
        level <<= 1;
      }
    }

    /// <summary>
    /// Disabled boxes still count, so a level the mask greys out keeps its loaded bit; the result
    /// covers only bits 0 to 9.
    /// </summary>
    private Int32 GetLevels()
    {
      Int32 result = 0x00;
      Int32 level = 0x01;
      foreach (CheckEdit checkEdit in this._levels)
      {
        if (checkEdit.CheckState == CheckState.Checked)
          result |= level;
        level <<= 1;
      }
      return result;
    }

    private void BtnOKClick(System.Object sender_, System.EventArgs evArgs_)
    {
      this.OkExit();
    }

    private void BtnCancelClick(System.Object sender_, System.EventArgs evArgs_)
    {
      // Closes the popup without going through OkExit, so GuiToData is not reached from here.
      this.ClosePopup(false);
    }


    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Runs on every paint with the current width, so the buttons stay centred after the popup is
      // resized.
      Utils.CenterControls(this.Width, this.btnOK, this.btnCancel);
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing_)
    {
      // Designer components are released only on an explicit Dispose, not on the finalizer path.
      if (disposing_)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing_);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnCancel = new ButtonCancel();
      this.btnOK = new ButtonOk();
      this.ceLevel0 = new CheckEdit();
      this.ceLevel1 = new CheckEdit();
      this.ceLevel2 = new CheckEdit();
      this.ceLevel3 = new CheckEdit();
      this.ceLevel4 = new CheckEdit();
      this.ceLevel5 = new CheckEdit();
      this.ceLevel6 = new CheckEdit();
      this.ceLevel7 = new CheckEdit();
      this.ceLevel8 = new CheckEdit();
      this.ceLevel9 = new CheckEdit();
      ((ISupportInitialize)(this.ceLevel0.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel1.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel2.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel3.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel4.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel5.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel6.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel7.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel8.Properties)).BeginInit();
      ((ISupportInitialize)(this.ceLevel9.Properties)).BeginInit();
      this.SuspendLayout();
      //
      // btnCancel
      //
      this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.ImeMode = ImeMode.NoControl;
      this.btnCancel.Location = new Point(137, 194);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(128, 25);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.Click += this.BtnCancelClick;
      //
      // btnOK
      //
      this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btnOK.DialogResult = DialogResult.OK;
      this.btnOK.ImeMode = ImeMode.NoControl;
      this.btnOK.Location = new Point(3, 194);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(128, 25);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "&OK";
      this.btnOK.Click += this.BtnOKClick;
      //
      // ceLevel0
      //
      this.ceLevel0.EditValue = true;
      this.ceLevel0.Enabled = false;
      this.ceLevel0.Location = new Point(8, 12);
      this.ceLevel0.Name = "ceLevel0";
      this.ceLevel0.Properties.Caption = "0. Aktuelle Verbrauchswerte";
      this.ceLevel0.Properties.ReadOnly = true;
      this.ceLevel0.Size = new Size(222, 19);
      this.ceLevel0.TabIndex = 9;
      this.ceLevel0.Visible = false;
      //
      // ceLevel1
      //
      this.ceLevel1.EditValue = true;
      this.ceLevel1.Enabled = false;
      this.ceLevel1.Location = new Point(8, 34);
      this.ceLevel1.Name = "ceLevel1";
      this.ceLevel1.Properties.Caption = "1. Verbrauchswerte jährlich";
      this.ceLevel1.Size = new Size(222, 19);
      this.ceLevel1.TabIndex = 10;
      this.ceLevel1.Visible = false;
      //
      // ceLevel2
      //
      this.ceLevel2.Location = new Point(34, 9);
      this.ceLevel2.Name = "ceLevel2";
      this.ceLevel2.Properties.Caption = "2. Current values";
      this.ceLevel2.Size = new Size(222, 19);
      this.ceLevel2.TabIndex = 11;
      //
      // ceLevel3
      //
      this.ceLevel3.Location = new Point(34, 31);
      this.ceLevel3.Name = "ceLevel3";
      this.ceLevel3.Properties.Caption = "3. Parameters";
      this.ceLevel3.Size = new Size(222, 19);
      this.ceLevel3.TabIndex = 12;
      //
      // ceLevel4
      //
      this.ceLevel4.Location = new Point(34, 53);
      this.ceLevel4.Name = "ceLevel4";
      this.ceLevel4.Properties.Caption = "4. Connections";
      this.ceLevel4.Size = new Size(222, 19);
      this.ceLevel4.TabIndex = 13;
      //
      // ceLevel5
      //
      this.ceLevel5.Location = new Point(34, 75);
      this.ceLevel5.Name = "ceLevel5";
      this.ceLevel5.Properties.Caption = "5. Monthly values for heat";
      this.ceLevel5.Size = new Size(222, 19);
      this.ceLevel5.TabIndex = 14;
      //
      // ceLevel6
      //
      this.ceLevel6.Location = new Point(34, 97);
      this.ceLevel6.Name = "ceLevel6";
      this.ceLevel6.Properties.Caption = "6. Monthly values for cold";
      this.ceLevel6.Size = new Size(222, 19);
      this.ceLevel6.TabIndex = 15;
      //
      // ceLevel7
      //
      this.ceLevel7.Location = new Point(34, 119);
      this.ceLevel7.Name = "ceLevel7";
      this.ceLevel7.Properties.Caption = "7. Monthly values Imp1";
      this.ceLevel7.Size = new Size(222, 19);
      this.ceLevel7.TabIndex = 16;
      //
      // ceLevel8
      //
      this.ceLevel8.Location = new Point(34, 141);
      this.ceLevel8.Name = "ceLevel8";
      this.ceLevel8.Properties.Caption = "8. Monthly values Imp2";
      this.ceLevel8.Size = new Size(222, 19);
      this.ceLevel8.TabIndex = 17;
      //
      // ceLevel9
      //
      this.ceLevel9.Location = new Point(34, 163);
      this.ceLevel9.Name = "ceLevel9";
      this.ceLevel9.Properties.Caption = "9. Maximum values";
      this.ceLevel9.Size = new Size(222, 19);
      this.ceLevel9.TabIndex = 18;
      //
      // DisplayLevelsEditorControl
      //
      this.Appearance.BackColor = Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.ceLevel9);
      this.Controls.Add(this.ceLevel8);
      this.Controls.Add(this.ceLevel7);
      this.Controls.Add(this.ceLevel6);
      this.Controls.Add(this.ceLevel5);
      this.Controls.Add(this.ceLevel4);
      this.Controls.Add(this.ceLevel3);
      this.Controls.Add(this.ceLevel2);
      this.Controls.Add(this.ceLevel1);
      this.Controls.Add(this.ceLevel0);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Name = "DisplayLevelsEditorControl";
      this.Size = new Size(276, 230);
      ((ISupportInitialize)(this.ceLevel0.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel1.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel2.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel3.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel4.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel5.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel6.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel7.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel8.Properties)).EndInit();
      ((ISupportInitialize)(this.ceLevel9.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
