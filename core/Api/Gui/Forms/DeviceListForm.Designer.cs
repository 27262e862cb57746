using Taldetec.Api.Gui.Elements.Buttons;

namespace Taldetec.Api.Gui.Forms
{
	partial class DeviceListForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DeviceList = new System.Windows.Forms.ListView();
			this.RowNumber = new System.Windows.Forms.ColumnHeader();
			this.ColumnDeviceType = new System.Windows.Forms.ColumnHeader();
			this.ColumnDeviceDate = new System.Windows.Forms.ColumnHeader();
			this.ColumnAlbatrosId = new System.Windows.Forms.ColumnHeader();
			this.ColumnDeviceId = new System.Windows.Forms.ColumnHeader();
			this.ColumnFabNumber = new System.Windows.Forms.ColumnHeader();
			this.ColumnSoftwareVersion = new System.Windows.Forms.ColumnHeader();
			this.ColumnDeviceMedium = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new Taldetec.Api.Gui.Elements.Buttons.ButtonClose();
			this.btnOpenDeviceMask = new System.Windows.Forms.Button();
			this.PluginImages = new System.Windows.Forms.ImageList(this.components);
			this.lbDisplayTextInfo = new System.Windows.Forms.Label();
			this.btnDelete = new Taldetec.Api.Gui.Elements.Buttons.ButtonDelete();
			this.Header.SuspendLayout();
			this.Footer.SuspendLayout();
			this.SuspendLayout();
			// 
			// Header
			// 
			this.Header.Controls.Add(this.lbDisplayTextInfo);
			this.Header.Margin = new System.Windows.Forms.Padding(5);
			this.Header.MaximumSize = new System.Drawing.Size(3000, 80);
			this.Header.Size = new System.Drawing.Size(972, 40);
			// 
			// Footer
			// 
			this.Footer.Controls.Add(this.btnDelete);
			this.Footer.Controls.Add(this.btnOpenDeviceMask);
			this.Footer.Controls.Add(this.btnClose);
			this.Footer.Location = new System.Drawing.Point(0, 501);
			this.Footer.Margin = new System.Windows.Forms.Padding(5);
			this.Footer.MaximumSize = new System.Drawing.Size(3000, 72);
			this.Footer.Padding = new System.Windows.Forms.Padding(8);
			this.Footer.Size = new System.Drawing.Size(972, 58);
			// 
			// DeviceList
			// 
			this.DeviceList.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.DeviceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DeviceList.CausesValidation = false;
			this.DeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.RowNumber,
			this.ColumnDeviceType,
			this.ColumnDeviceDate,
			this.ColumnAlbatrosId,
			this.ColumnDeviceId,
			this.ColumnFabNumber,
			this.ColumnSoftwareVersion,
			this.ColumnDeviceMedium});
			this.DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DeviceList.FullRowSelect = true;
			this.DeviceList.GridLines = true;
			this.DeviceList.HideSelection = false;
			this.DeviceList.Location = new System.Drawing.Point(0, 40);
			this.DeviceList.Margin = new System.Windows.Forms.Padding(4);
			this.DeviceList.MultiSelect = false;
			this.DeviceList.Name = "DeviceList";
			this.DeviceList.OwnerDraw = true;
			this.DeviceList.ShowGroups = false;
			this.DeviceList.Size = new System.Drawing.Size(972, 461);
			this.DeviceList.TabIndex = 1;
			this.DeviceList.TileSize = new System.Drawing.Size(1, 1);
			this.DeviceList.UseCompatibleStateImageBehavior = false;
			this.DeviceList.View = System.Windows.Forms.View.Details;
			this.DeviceList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeviceList_OnColumnClick);
			this.DeviceList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.DeviceList_OnDrawColumnHeader);
			this.DeviceList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.DeviceList_OnDrawItem);
			this.DeviceList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DeviceList_OnDrawSubItem);
			this.DeviceList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.DeviceList_OnItemSelectionChanged);
			this.DeviceList.SelectedIndexChanged += new System.EventHandler(this.DeviceList_OnSelectedIndexChanged);
			this.DeviceList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DeviceList_OnMouseDoubleClick);
			// 
			// RowNumber
			// 
			this.RowNumber.Text = "No.";
			this.RowNumber.Width = 61;
			// 
			// ColumnDeviceType
			// 
			this.ColumnDeviceType.Text = "Type";
			this.ColumnDeviceType.Width = 123;
			// 
			// ColumnDeviceDate
			// 
			this.ColumnDeviceDate.Text = "Reading date";
			this.ColumnDeviceDate.Width = 125;
			// 
			// ColumnAlbatrosId
			// 
			this.ColumnAlbatrosId.Text = "AlbatrosId";
			this.ColumnAlbatrosId.Width = 104;
			// 
			// ColumnDeviceId
			// 
			this.ColumnDeviceId.Text = "Serial number";
			this.ColumnDeviceId.Width = 100;
			// 
			// ColumnFabNumber
			// 
			this.ColumnFabNumber.Text = "Manufacturing number";
			this.ColumnFabNumber.Width = 135;
			// 
			// ColumnSoftwareVersion
			// 
			this.ColumnSoftwareVersion.Text = "Version";
			// 
			// ColumnDeviceMedium
			// 
			this.ColumnDeviceMedium.Text = "Medium";
			// 
			// btnClose
			// 
			this.btnClose.AutoSize = true;
			this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(839, 8);
			this.btnClose.Margin = new System.Windows.Forms.Padding(4);
			this.btnClose.MinimumSize = new System.Drawing.Size(125, 45);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(125, 45);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnButtonCloseClick);
			// 
			// btnOpenDeviceMask
			// 
			this.btnOpenDeviceMask.AutoSize = true;
			this.btnOpenDeviceMask.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOpenDeviceMask.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnOpenDeviceMask.Location = new System.Drawing.Point(8, 8);
			this.btnOpenDeviceMask.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenDeviceMask.MinimumSize = new System.Drawing.Size(125, 45);
			this.btnOpenDeviceMask.Name = "btnOpenDeviceMask";
			this.btnOpenDeviceMask.Size = new System.Drawing.Size(125, 45);
			this.btnOpenDeviceMask.TabIndex = 1;
			this.btnOpenDeviceMask.Text = "Device &mask...";
			this.btnOpenDeviceMask.UseVisualStyleBackColor = true;
			this.btnOpenDeviceMask.Click += new System.EventHandler(this.OnOpenDeviceMaskClick);
			// 
			// PluginImages
			// 
			this.PluginImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.PluginImages.ImageSize = new System.Drawing.Size(16, 16);
			this.PluginImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lbDisplayTextInfo
			// 
			this.lbDisplayTextInfo.AutoSize = true;
			this.lbDisplayTextInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lbDisplayTextInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbDisplayTextInfo.Location = new System.Drawing.Point(5, 5);
			this.lbDisplayTextInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbDisplayTextInfo.Name = "lbDisplayTextInfo";
			this.lbDisplayTextInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.lbDisplayTextInfo.Size = new System.Drawing.Size(46, 29);
			this.lbDisplayTextInfo.TabIndex = 2;
			this.lbDisplayTextInfo.Text = "info";
			this.lbDisplayTextInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = true;
			this.btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDelete.Location = new System.Drawing.Point(708, 6);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
			this.btnDelete.MinimumSize = new System.Drawing.Size(125, 45);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(125, 45);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_OnClick);
			// 
			// DeviceListForm
			// 
			this.AcceptButton = this.btnOpenDeviceMask;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnClose;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(972, 559);
			this.Controls.Add(this.DeviceList);
			this.DoubleBuffered = true;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(6);
			this.MinimumSize = new System.Drawing.Size(620, 301);
			this.Name = "DeviceListForm";
			this.Text = "Device list - database:";
			this.Controls.SetChildIndex(this.Header, 0);
			this.Controls.SetChildIndex(this.Footer, 0);
			this.Controls.SetChildIndex(this.DeviceList, 0);
			this.Header.ResumeLayout(false);
			this.Header.PerformLayout();
			this.Footer.ResumeLayout(false);
			this.Footer.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView DeviceList;
		private System.Windows.Forms.ColumnHeader ColumnDeviceType;
		private System.Windows.Forms.ColumnHeader ColumnDeviceDate;
		private System.Windows.Forms.ColumnHeader ColumnAlbatrosId;
		private System.Windows.Forms.ColumnHeader ColumnDeviceId;
		private System.Windows.Forms.ColumnHeader ColumnFabNumber;
		private System.Windows.Forms.ColumnHeader ColumnSoftwareVersion;
		private System.Windows.Forms.ColumnHeader ColumnDeviceMedium;
		private Taldetec.Api.Gui.Elements.Buttons.ButtonClose btnClose;
		private System.Windows.Forms.Button btnOpenDeviceMask;
		private System.Windows.Forms.ColumnHeader RowNumber;
		private System.Windows.Forms.ImageList PluginImages;
		private System.Windows.Forms.Label lbDisplayTextInfo;
		private Taldetec.Api.Gui.Elements.Buttons.ButtonDelete btnDelete;
	}
}
