/*
 * Edits an integer percentage in steps of 5 through a track bar that holds the percentage divided
 * by 5. The designer limits the bar to 5 through 14, which is 25 to 70 percent, matching the scale
 * label under it. DataToGui loads the bar from the item, while GuiToData multiplies back and
 * writes only when the popup reports a modification. The value label and the tooltip both show the
 * bar position times 5.
 */
namespace Taldetec.Plugins.Editors.heat.GlycolMixRatio
{
  #region using

  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Globalization;

  using DevExpress.XtraEditors;

  using Taldetec.Api;
  using Taldetec.Api.Data.DataItems;
  using Taldetec.Api.Gui.Editors;
  using Taldetec.Api.Tools;
  using Taldetec.Api.MultiLang;
  using Taldetec.Data.DevExEditors;
  using Taldetec.Data.Editors;
  using Taldetec.Api.Gui.Elements.Buttons;
  using ApiLanguage = Taldetec.Api.ml;


  #endregion


  public class GlycolMixRatioEditorControl : EditorPopupUserControl
  {
    #region fields

    private ButtonCancel btnCancel;
    private ButtonOk btnOK;
    private TrackBarControl trTrackMixRatio;
    private LabelControl lbPercent;
    private LabelControl labelText;
    private LabelControl labelName;
    private LabelControl labelPercentView;
    private IContainer components = null;

    #endregion


    #region constructors

    public GlycolMixRatioEditorControl()
    {
      this.InitializeComponent();
      this.labelName.Text = ApiLanguage.ml_string(92, "Share of solar added");

      // Hooked here rather than in InitializeComponent so the tooltip shows percent instead of the
      // raw position.
      this.trTrackMixRatio.BeforeShowValueToolTip += this.TrTrackMixRatioBeforeShowValueToolTip;
    }

    private void TrTrackMixRatioBeforeShowValueToolTip(Object sender_, TrackBarValueToolTipEventArgs evArgs_)
    {
      // Bar position 9 gives the tooltip text "45".
      evArgs_.ShowArgs.ToolTip = (this.trTrackMixRatio.Value * 5).ToString(CultureInfo.InvariantCulture);
    }

    #endregion

    #region methods

    /// <summary>
    /// the editor's data item value was changed outside of the editor.
    /// </summary>
    protected override void DataToGui()
    {
      DataItemInteger dataItem = this.DataItemValue as DataItemInteger;
      if (dataItem != null)
      {
        // Integer division truncates: a stored 47 places the bar at 9, shown as 45.
        this.trTrackMixRatio.Value = dataItem.ItemValue / 5;
        // Called directly so the label matches the loaded value without relying on the change
        // event.
        UpdatePercentView(this.trTrackMixRatio.Value);
      }
    }
    
    /// <summary>
    /// write screen values to the corresponding data item
    /// </summary>
    public override void GuiToData()
    {
      DataItemInteger dataItem = this.DataItemValue as DataItemInteger;
      if (dataItem != null)
      {
        if (this.IsModified())
        {
          // Writes only multiples of 5, so a stored 47 becomes 45 after a modified confirm.
          dataItem.ItemValue = this.trTrackMixRatio.Value * 5;
        }
      }
    }

    private void TrTrackMixRatioEditValueChanged(Object sender_, EventArgs evArgs_)
    {
      Int32 value = this.trTrackMixRatio.Value;
      UpdatePercentView(value);
    }

    private void UpdatePercentView(Int32 value_)
    {
      // Position 12 gives "60 %".
      this.labelPercentView.Text = string.Format("{0} %", value_ * 5);
    }

    private void BtnOKClick(System.Object sender_, System.EventArgs evArgs_)
    {
      this.OkExit();
    }

    private void BtnCancelClick(System.Object sender_, System.EventArgs evArgs_)
    {
      // Leaves without OkExit, so the data item keeps its value.
      this.ClosePopup(false);
    }
    #endregion
    
    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing_)
    {
      // Designer components are released only on an explicit Dispose.
      if (disposing_)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing_);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnCancel = new ButtonCancel();
      this.btnOK = new ButtonOk();
      this.trTrackMixRatio = new TrackBarControl();
      this.lbPercent = new LabelControl();
      this.labelText = new LabelControl();
      this.labelName = new LabelControl();
      this.labelPercentView = new LabelControl();
      ((ISupportInitialize)(this.trTrackMixRatio)).BeginInit();
      ((ISupportInitialize)(this.trTrackMixRatio.Properties)).BeginInit();
      this.SuspendLayout();
      //
      // btnCancel
      //
      this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.ImeMode = ImeMode.NoControl;
      this.btnCancel.Location = new Point(210, 103);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(128, 25);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.Click += this.BtnCancelClick;
      //
      // btnOK
      //
      this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btnOK.DialogResult = DialogResult.OK;
      this.btnOK.ImeMode = ImeMode.NoControl;
      this.btnOK.Location = new Point(76, 103);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(128, 25);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "&OK";
      this.btnOK.Click += this.BtnOKClick;
      //
      // trTrackMixRatio
      //
      this.trTrackMixRatio.EditValue = 7;
      this.trTrackMixRatio.ImeMode = ImeMode.NoControl;
      this.trTrackMixRatio.Location = new Point(144, 12);
      this.trTrackMixRatio.Name = "trTrackMixRatio";
      this.trTrackMixRatio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.trTrackMixRatio.Properties.HighlightSelectedRange = false;
      this.trTrackMixRatio.Properties.LargeChange = 2;
      this.trTrackMixRatio.Properties.Maximum = 14;
      this.trTrackMixRatio.Properties.Minimum = 5;
      this.trTrackMixRatio.Properties.ShowValueToolTip = true;
      this.trTrackMixRatio.Size = new Size(197, 45);
      this.trTrackMixRatio.TabIndex = 7;
      this.trTrackMixRatio.Value = 7;
      this.trTrackMixRatio.EditValueChanged += this.TrTrackMixRatioEditValueChanged;
      //
      // lbPercent
      //
      this.lbPercent.Appearance.Font = new Font("Arial", 9F);
      this.lbPercent.ImeMode = ImeMode.NoControl;
      this.lbPercent.Location = new Point(356, 26);
      this.lbPercent.Name = "lbPercent";
      this.lbPercent.Size = new Size(11, 15);
      this.lbPercent.TabIndex = 14;
      this.lbPercent.Text = "%";
      //
      // labelText
      //
      this.labelText.Location = new Point(149, 44);
      this.labelText.Name = "labelText";
      this.labelText.Size = new Size(189, 13);
      this.labelText.TabIndex = 15;
      this.labelText.Text = "25        35         45         55          65   70";
      //
      // labelName
      //
      this.labelName.AutoSizeMode = LabelAutoSizeMode.Vertical;
      this.labelName.Location = new Point(14, 16);
      this.labelName.Name = "labelName";
      this.labelName.Size = new Size(124, 13);
      this.labelName.TabIndex = 16;
      this.labelName.Text = "Share of solar added";
      //
      // labelPercentView
      //
      this.labelPercentView.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
      this.labelPercentView.AutoSizeMode = LabelAutoSizeMode.Vertical;
      this.labelPercentView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
      this.labelPercentView.Location = new Point(200, 63);
      this.labelPercentView.Name = "labelPercentView";
      this.labelPercentView.Size = new Size(71, 19);
      this.labelPercentView.TabIndex = 17;
      this.labelPercentView.Text = "25  %";
      //
      // GlycolMixRatioEditorControl
      //
      this.Appearance.BackColor = Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.labelPercentView);
      this.Controls.Add(this.labelName);
      this.Controls.Add(this.labelText);
      this.Controls.Add(this.lbPercent);
      this.Controls.Add(this.trTrackMixRatio);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Name = "GlycolMixRatioEditorControl";
      this.Size = new Size(377, 149);
      ((ISupportInitialize)(this.trTrackMixRatio.Properties)).EndInit();
      ((ISupportInitialize)(this.trTrackMixRatio)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
