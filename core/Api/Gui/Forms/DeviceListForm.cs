/*
 * Shows every stored device that an available plugin supports as one row of a details list, and
 * from the selected row opens its device mask or deletes it after a confirmation. Plugin
 * components are loaded once when the form is built, and are needed on Load to register one icon
 * per plugin before rows are built, because each row looks up its icon by the plugin Id.
 * FillDeviceList turns the database rows into list items, sorts them with the active sort keys and
 * then restores a selection. The selection handlers keep the clicked row in _selectedItem and
 * _selectedRowIndex, and the mask and delete actions read them. External refresh and database-name
 * events reload the list until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.Gui.Extensions;
using Taldetec.Api.Gui.Forms.Templates;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Help;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Framework;
using System.Runtime.CompilerServices;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Forms
{
	public partial class DeviceListForm : BaseFormMdiChild
	{
		// ReSharper disable once InconsistentNaming
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceListForm));

		/// <summary>
		/// The last row reported as selected. OpenDeviceMask and btnDelete_OnClick read its Tag, so
		/// Load sets it to an empty item with no Tag, which makes both return early until a row is
		/// selected.
		/// </summary>
		private ListViewItem _selectedItem;

		/// <summary>
		/// Row position that SetSelectedRow selects again after a reload when nothing is selected;
		/// it starts at 0, the first row.
		/// </summary>
		private int _selectedRowIndex;

		/// <summary>
		/// Plugin components keyed by their Id, matched against each device's PluginId to decide
		/// whether a row is shown and which name and icon it gets.
		/// </summary>
		private IDictionary<int, DeviceComponent> _deviceComponents;

		/// <summary>
		/// Sorter set as the list's ListViewItemSorter on Load; its keys change with each column
		/// click.
		/// </summary>
		private ListViewSorter _deviceListColumnSorter;

		/// <summary>
		/// Colors and brushes for selected and normal rows, built from the OEM settings in
		/// SetOemSettings and used only by the owner-draw handlers.
		/// </summary>
		private Color _colorBgSelected;
		private Color _colorFgSelected;
		private Brush _brushBgSelected;
		private Brush _brushFgSelected;
		private Brush _brushBgNormal;
		private Brush _brushFgNormal;

		#region Ctor

		#region UTs

		/// <summary>
		/// Builds the form with no database name, so the title shows only the translated caption.
		/// </summary>
		public DeviceListForm()
			: this(string.Empty)
		{ }

		#endregion

		/// <summary>
		/// Designer controls must exist before Initialize and the title update, which set their
		/// texts; the list itself is filled only on Load.
		/// </summary>
		public DeviceListForm(string databaseName_)
		{
			InitializeComponent();
			// Fills _deviceComponents here, so the plugin lookups work before Load runs.
			Initialize();

			Load += DeviceListForm_OnLoad;

			// An empty or null name leaves the file name out of the title.
			SetTitleTextThreadSafe(databaseName_);
		}

		//------------------------------------------------------------

		private void Initialize()
		{
			// Dictionary.Add throws if two components share an Id, so each plugin Id must be
			// unique; a null or empty list leaves the map empty, and then no row can be shown.
			this._deviceComponents = new Dictionary<int, DeviceComponent>();
			IList<DeviceComponent> deviceComponents = FrameworkManager.Inst.GetDevicePluginInformation();
			if (deviceComponents != null && (deviceComponents.Count > 0))
			{
				foreach (DeviceComponent dc in deviceComponents)
				{
					this._deviceComponents.Add(dc.Id, dc);
				}
			}
		}

		//------------------------------------------------------------

		private void RegisterEventHandler()
		{
			// Registered only at the end of Load, so these events cannot reach the form before the
			// list, sorter and icons exist.
			this.Activated += DeviceListForm_OnActivated;
			EventManager.RefreshDeviceList += EventManager_OnRefreshDeviceList;
			EventManager.UpdateDatabaseName += EventManager_OnUpdateDatabaseName;

			// Registering a KeyDown-Event handler for this form
			// must be before attaching the MdiParent to this form. 
			// Due to the fact, that the key events aren't forwarded
			// to the MDI form.
			this.KeyDown += DeviceListForm_OnKeyDown;
			// A closed list leaves the events again, so a later database change does not reach a disposed form.
			this.FormClosed += (sender_, evArgs_) => { EventManager.RefreshDeviceList -= EventManager_OnRefreshDeviceList; EventManager.UpdateDatabaseName -= EventManager_OnUpdateDatabaseName; };
		}

		#endregion

		//------------------------------------------------------------

		~DeviceListForm()
		{
			// Clears the form's references and disposes the base form through the hiding Dispose
			// below.
			Dispose();
		}

		//------------------------------------------------------------
		#region IDisposable patterns

		public new void Dispose()
		{
			// Drops the selection, the plugin map and the sorter before the base form releases its
			// controls.
			this._selectedItem = null;
			if (this._deviceComponents != null)
			{
				this._deviceComponents.Clear();
				this._deviceComponents = null;
			}
			this._deviceListColumnSorter = null;
			base.Dispose();
		}

		#endregion

		private void DeviceListForm_OnLoad(object sender_, EventArgs evArgs_)
		{
			// Placeholder with no Tag, so the mask and delete actions stop early before any row is
			// selected.
			this._selectedItem = new ListViewItem();

			this._deviceListColumnSorter = new ListViewSorter();

			// Preset sort order for date column
			this._deviceListColumnSorter.ClearSort();
			// Default sort before any column click: reading date, newest first, compared as dates.
			this._deviceListColumnSorter.AddSort(this.ColumnDeviceDate.Index, SortOrder.Descending,
				                                 new ListViewSorter.ListViewItemComparer(this._deviceListColumnSorter.CompareTextAsDateTime));
			this.DeviceList.ListViewItemSorter = this._deviceListColumnSorter;

			// Must run before any row is drawn, because it creates the brushes that the draw
			// handlers use.
			SetOemSettings();

			// Turns owner drawing off, so the DrawItem, DrawSubItem and DrawColumnHeader handlers
			// wired in the designer do not run while it stays false.
			DeviceList.OwnerDraw = false;

			// register device icons
			foreach (DeviceComponent dc in this._deviceComponents.Values)
			{
				// Each icon is stored under the plugin Id as invariant text, the same key
				// CreateDeviceListRowElement passes to IndexOfKey.
				Icon icon = dc.OemSetIcon;
				string keyStr = dc.Id.ToString(CultureInfo.InvariantCulture);
				PluginImages.Images.Add(keyStr, icon);
			}

			DeviceList.SmallImageList = PluginImages; 

			// Must come after the icons are registered; a row whose plugin icon key is missing
			// gets ImageIndex -1, and the mask and delete actions then ignore it.
			FillDeviceList();

			// Both actions start disabled; the selection handlers turn them on when a row becomes
			// selected.
			this.btnOpenDeviceMask.Enabled = false;
			this.btnDelete.Enabled = false;

			RegisterEventHandler();
		}

		//------------------------------------------------------------

		private void DeviceListForm_OnActivated(object sender_, EventArgs evArgs_)
		{
			// Activation and the database-name event can arrive off the UI thread, so the call is
			// marshalled to the form's thread first.
			if (InvokeRequired)
			{
				Invoke(new Action(() => DeviceListForm_OnActivated(sender_, evArgs_)));
				return;
			}

			// Restores or replays the selection, then gives the list keyboard focus so the arrow
			// keys and Delete act on it at once.
			SetSelectedRow();
			DeviceList.Select(); 
		}

		//------------------------------------------------------------

		private void SetSelectedRow()
		{
			// An empty list has no row to select.
			if (DeviceList.Items.Count <= 0)
			{
				return;
			}

			if (DeviceList.SelectedItems.Count > 0)
			{
				// simulate item_selection change
				ListViewItemSelectionChangedEventArgs evArgs = new ListViewItemSelectionChangedEventArgs(
					DeviceList.SelectedItems[0],
					DeviceList.SelectedItems[0].Index,
					true);

				// Replays the selection handler for the row that is already selected, so the label
				// text and buttons match it again after a reload or activation.
				DeviceList_OnItemSelectionChanged(this, evArgs);

			}
			else
			{
				// No row is selected: the remembered index is used while it is still in range.
				if (DeviceList.Items.Count > this._selectedRowIndex)
				{
					DeviceList.Items[this._selectedRowIndex].Selected = true;
				}
				else if (DeviceList.Items.Count == this._selectedRowIndex)
				{
					// The index is one past the end, as after deleting the last row: with 5 rows
					// and index 5, row 4 is selected.
					DeviceList.Items[this._selectedRowIndex - 1].Selected = true;
				}
				else
				{
					// Any larger stale index falls back to the first row, which exists because the
					// list is not empty here.
					DeviceList.Items[0].Selected = true;
				}

				// Scrolls the list so the row just selected is visible.
				DeviceList.SelectedItems[0].EnsureVisible();
			}
		}

		//------------------------------------------------------------

		private void EventManager_OnRefreshDeviceList(object sender_, EventArgs evArgs_)
		{
			// FillDeviceList marshals itself to the UI thread, so this handler can be raised from
			// any thread.
			FillDeviceList();
		}

		//------------------------------------------------------------
		/// <remarks>
		/// Database selection changed in PcDevice
		/// </remarks>
		private void EventManager_OnUpdateDatabaseName(object sender_, string name_)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => EventManager_OnUpdateDatabaseName(sender_, name_)));
				return;
			}

			// Order matters: title first, then a reload from the newly selected database, then a
			// selection for the new rows.
			SetTitleTextThreadSafe(name_);
			EventManager_OnRefreshDeviceList(sender_, new EventArgs());
			SetActivateDeviceList();
		}

		//------------------------------------------------------------
		#region Command Button Events

		private void OnButtonCloseClick(object sender_, EventArgs evArgs_)
		{
			// The same button is the form's CancelButton, so Escape also ends here.
			this.Close();
		}

		//------------------------------------------------------------

		private void OnOpenDeviceMaskClick(object sender_, EventArgs evArgs_)
		{
			// Enter reaches here too, as the button is the form's AcceptButton; OpenDeviceMask
			// does nothing while the button is disabled.
			OpenDeviceMask();
		}

		#endregion
		//------------------------------------------------------------

		private void DeviceList_OnMouseDoubleClick(object sender_, MouseEventArgs evArgs_)
		{
			// Shares the button's guard: a double-click opens nothing unless the mask button is
			// enabled.
			OpenDeviceMask();
		}

		//------------------------------------------------------------

		private void DeviceList_OnColumnClick(object sender_, ColumnClickEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}
			// Passes the clicked column, so SetSortCriteria switches keys or flips the order
			// before sorting.
			SortDeviceList(DeviceList, evArgs_.Column);
		}

		//------------------------------------------------------------

		[STAThread]
		private void SortDeviceList(ListView listView_, int sortColumnIndex_ = -1)
		{
			// The list can already be disposed when a late refresh arrives.
			if (listView_ == null)
			{
				return;
			}

			if (listView_.IsDisposed)
			{
				return;
			}
			if (listView_.InvokeRequired)
			{
				// Re-enters on the list's own thread with the same arguments.
				listView_.Invoke(new Action(() => SortDeviceList(listView_, sortColumnIndex_)));
				return;
			}

			ListViewSorter sorter = listView_.ListViewItemSorter as ListViewSorter;
			// The default -1 keeps the current sort keys and only sorts again, as
			// SetDeviceListThreadSafe does after reloading.
			if (sorter != null && sortColumnIndex_ >= 0)
			{
				SetSortCriteria(sorter, sortColumnIndex_);
			}

			listView_.Sort();
			if (sorter != null && listView_.IsHandleCreated)
			{
				// The header sort icon needs the window handle; it shows the column and order the
				// sorter reports.
				listView_.SetSortIcon(sorter.SortIndex, sorter.Order);
			}
		}

		//------------------------------------------------------------

		/// <summary>
		/// Sets the sort criteria for the clicked column.
		/// A click on the current sort column toggles the sort order.
		/// </summary>
		private void SetSortCriteria(ListViewSorter sorter_, int sortColumnIndex_)
		{
			// Negative indexes leave the criteria as they are.
			if (sorter_ == null || sortColumnIndex_ < 0)
			{
				return;
			}
			// Clicking the active sort column only flips its order; any other column rebuilds the
			// keys from scratch, starting ascending.
			if (sortColumnIndex_ == sorter_.SortIndex)
			{
				// Any order other than Ascending becomes Ascending, so None also turns into
				// Ascending.
				SortOrder so = sorter_.Order;
				if (so == SortOrder.Ascending)
				{
					so = SortOrder.Descending;
				}
				else
				{
					so = SortOrder.Ascending;
				}
				sorter_.Order = so;
			}
			else
			{
				// The clicked column becomes the first key, and the further keys added after it
				// follow. For example, clicking Type sorts by type text, then by serial number
				// through the integer comparer.
				sorter_.ClearSort();
				// AlbatrosId is compared as text, then version, type and reading date are added as
				// further keys.
				if (sortColumnIndex_ == this.ColumnAlbatrosId.Index)
				{
					sorter_.AddSort(this.ColumnAlbatrosId.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareText));
					sorter_.AddSort(this.ColumnSoftwareVersion.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
					sorter_.AddSort(this.ColumnDeviceType.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareText));
					sorter_.AddSort(this.ColumnDeviceDate.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsDateTime));
				}
				else if (sortColumnIndex_ == this.ColumnDeviceDate.Index)
					sorter_.AddSort(this.ColumnDeviceDate.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsDateTime));
				// Identifikationsnummer
				else if (sortColumnIndex_ == this.ColumnDeviceId.Index)
				{
					// Serial numbers use the integer comparer; the shown text is zero-padded, and
					// the raw value is in the cell's Tag.
					sorter_.AddSort(this.ColumnDeviceId.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
				}
				// Medium
				else if (sortColumnIndex_ == this.ColumnDeviceMedium.Index)
				{
					// Medium, then reading date.
					sorter_.AddSort(this.ColumnDeviceMedium.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
					sorter_.AddSort(this.ColumnDeviceDate.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsDateTime));
				}
				else if (sortColumnIndex_ == this.ColumnDeviceType.Index)
				{
					// Type name, then serial number.
					sorter_.AddSort(this.ColumnDeviceType.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareText));
					sorter_.AddSort(this.ColumnDeviceId.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
				}
				// Fabrikationsnummer
				else if (sortColumnIndex_ == this.ColumnFabNumber.Index)
				{
					// Manufacturing number, then serial number, both through the integer comparer.
					sorter_.AddSort(this.ColumnFabNumber.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
					sorter_.AddSort(this.ColumnDeviceId.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
				}
				// Softwareversion
				else if (sortColumnIndex_ == this.ColumnSoftwareVersion.Index)
				{
					// Version, then type, then reading date.
					sorter_.AddSort(this.ColumnSoftwareVersion.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsInteger));
					sorter_.AddSort(this.ColumnDeviceType.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareText));
					sorter_.AddSort(this.ColumnDeviceDate.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsDateTime));
				}
				else // (default) all the other columns
				{
					// Any other column, such as the row number, is compared as text, then by
					// reading date.
					sorter_.AddSort(sortColumnIndex_, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareText));
					sorter_.AddSort(this.ColumnDeviceDate.Index, SortOrder.Ascending,
									new ListViewSorter.ListViewItemComparer(sorter_.CompareTextAsDateTime));
				}
			}
		}

		//------------------------------------------------------------
		#region Gui control

		private void FillDeviceList()
		{
			// Also reached from the refresh event, so it moves to the UI thread before touching
			// any control.
			if (this.InvokeRequired)
			{
				Invoke(new Action(FillDeviceList));
				return;
			}

			// The call returns database rows; any row that CreateDeviceListRowElement rejects is
			// left out.
			IList<Devices> devList = FrameworkManager.Inst.GetDeviceListData();
			
			// With no data the label, the list and both buttons are reset, and nothing stays
			// selected.
			if (devList.Count <= 0)
			{			
				SetLabelDisplayThreadSafe(string.Empty);
				SetDeviceListThreadSafe(DeviceList, null);
				SetButtonsEnabledThreadSafe(btnOpenDeviceMask, false);
				SetButtonsEnabledThreadSafe(btnDelete, false);
				return;
			}

			// The row-number format has as many zeros as the device count has digits: 123 devices
			// give "000", so row 7 shows as "007" and the text sort of that column keeps numeric
			// order.
			var partId = "00000000000";
			int rowNrStrLen = devList.Count.ToString(CultureInfo.CurrentUICulture).Length;
			partId = partId.Substring(0, rowNrStrLen);

			IList<ListViewItem> devListItems = new List<ListViewItem>(devList.Count);

			// Sorting by Id gives the same row numbers for the same data on every reload, whatever
			// order the data source returns.
			devList = devList.OrderBy((Devices dev_) => dev_.Id).ToList(); // any order but stabil is requested
			
			foreach (Devices dc in devList)
			{
				if (dc == null)
				{
					continue;
				}

				// Numbers count only accepted rows, so skipped devices leave no gaps: if the
				// second device is rejected, the third one gets number 2.
				int rowNumber = devListItems.Count + 1;
				ListViewItem deviceElement = CreateDeviceListRowElement(dc, rowNumber, partId);
				if (deviceElement != null)
				{
					devListItems.Add(deviceElement);
				}
			}
			// Replaces all rows at once and sorts them with the current keys.
			SetDeviceListThreadSafe(DeviceList, devListItems);
			// Delete is enabled whenever rows exist; the mask button stays as the selection
			// handlers set it.
			SetButtonsEnabledThreadSafe(this.btnDelete, (devListItems.Count > 0));
			// Reselects a row, or replays the current selection, so the label and buttons fit the
			// new rows.
			SetSelectedRow();
		}

		//------------------------------------------------------------

		/// <summary>
		/// 
		/// FabricationDate	DateTime	 
		/// FabricationNumber	string (30)	 
		/// IdentificationNumber	string (30)	 
		/// Medium	string (100)	 
		/// PluginId	int	 
		/// SoftwareVersion	string (30)	 
		/// TimeStamp	datetime	 
		/// 
		/// 
		/// </summary>
		private ListViewItem CreateDeviceListRowElement(
							Devices devices_,
							int rowNum_,
							string numberFormat_
		)
		{
			// Column 0 holds the formatted row number as the item text; every later column is one
			// sub-item.
			ListViewItem lvElement = new ListViewItem();
			lvElement.Text = rowNum_.ToString(numberFormat_);

			DeviceListDataEventArgs evArgs = new DeviceListDataEventArgs(devices_);
			// The Tag keeps the device record, which the selection, mask and delete code read
			// back.
			lvElement.Tag = evArgs;

			DeviceComponent deviceComponent;
			// Devices whose plugin is unknown or not available return null, and FillDeviceList
			// then skips them.
			if ((this._deviceComponents == null)
				|| !this._deviceComponents.TryGetValue(devices_.PluginId, out deviceComponent)
				|| !deviceComponent.IsAvailable)
			{
				return null;
			}

			// A zero AlbatrosIdNr, or a device the plugin rejects, also returns null.
			if ((devices_.AlbatrosIdNr == 0) || !deviceComponent.IsDeviceSupported(devices_))
			{
				// Sensor ist noch nicht unterstützt
				return null;
			}

			string deviceName = GetOemDeviceName(deviceComponent, devices_.AlbatrosIdNr);

			var picKey = deviceComponent.Id.ToString(CultureInfo.InvariantCulture);
			// IndexOfKey gives -1 when no icon was registered for this plugin Id; such rows cannot
			// be opened or deleted.
			var imgIndex = this.PluginImages.Images.IndexOfKey(picKey);
			lvElement.ImageIndex = imgIndex;

			// Sub-items are added in column order, one per column after column 0, so each sub-item
			// lines up with its header. A new column needs its own branch here, or the cells after
			// it shift left.
			for (int idx = 0; idx < this.DeviceList.Columns.Count; idx++)
			{
				if (idx == this.ColumnAlbatrosId.Index)
				{
					ListViewItem.ListViewSubItem subItem = lvElement.SubItems.Add(evArgs.DeviceData.AlbatrosIdStr);
					// The numeric AlbatrosId is kept in the Tag next to its text form.
					subItem.Tag = evArgs.DeviceData.AlbatrosIdNr;
				}
				else if (idx == this.ColumnDeviceDate.Index)
				{
					// The date is shown in the UI culture, and the DateTime is kept in the Tag.
					ListViewItem.ListViewSubItem subItem = lvElement.SubItems.Add(devices_.TimeStamp.ToString(CultureInfo.CurrentUICulture));
					subItem.Tag = devices_.TimeStamp;
				}
				else if (idx == this.ColumnDeviceId.Index)
				{
					// Shown with zeros added to the left up to 8 characters, "1234" becomes
					// "00001234"; longer values stay as they are, and the Tag keeps the raw text.
					ListViewItem.ListViewSubItem subItem = lvElement.SubItems.Add(devices_.IdentificationNumber.PadLeft(8, '0'));
					subItem.Tag = devices_.IdentificationNumber;
				}
				else if (idx == this.ColumnDeviceMedium.Index)
				{
					lvElement.SubItems.Add(devices_.Medium);
				}
				else if (idx == this.ColumnFabNumber.Index)
				{
					// Padded the same way as the serial number, with the raw text in the Tag.
					ListViewItem.ListViewSubItem subItem = lvElement.SubItems.Add(devices_.FabricationNumber.PadLeft(8, '0'));
					subItem.Tag = devices_.FabricationNumber;
				}
				else if (idx == this.ColumnSoftwareVersion.Index)
				{
					lvElement.SubItems.Add(devices_.SoftwareVersion);
				}
				else if (idx == this.ColumnDeviceType.Index)
				{
					lvElement.SubItems.Add(deviceName);
				}
			}

			return lvElement;
		}

		#endregion
		//------------------------------------------------------------

		private void DeviceList_OnSelectedIndexChanged(object sender_, EventArgs evArgs_)
		{
			// Both actions are enabled only when a selected row has an icon, which marks a row
			// whose plugin was found when the rows were built.
			bool btnIsEnabled = false;
			ListView lv = sender_ as ListView;
			if (lv != null && lv.SelectedItems.Count > 0)
			{
				btnIsEnabled = lv.SelectedItems.OfType<ListViewItem>().Any((ListViewItem lvi_) => 
					                                        (lvi_.ImageIndex > -1) || (!string.IsNullOrEmpty(lvi_.ImageKey)));
			}

			SetButtonsEnabledThreadSafe(btnOpenDeviceMask, btnIsEnabled);
			SetButtonsEnabledThreadSafe(btnDelete, btnIsEnabled);
		}

		//------------------------------------------------------------
		#region Convenient methods: GUI oriented

		[STAThread]
		private void SetDeviceListThreadSafe(ListView listView_, IList<ListViewItem> items_)
		{
			// A disposed list is left alone, as a late refresh may still arrive.
			if (listView_ == null || listView_.IsDisposed)
			{
				return;
			}

			if (listView_.InvokeRequired)
			{
				Invoke(new Action(() => SetDeviceListThreadSafe(listView_, items_)));
				return;
			}

			listView_.SuspendLayout();
			listView_.BeginUpdate();

			// Sorting and the sorter are detached while the rows are replaced, so AddRange does
			// not sort each new row, and both are restored afterwards.
			var sortValue = listView_.Sorting;
			listView_.Sorting = SortOrder.None;

			var listSorter = listView_.ListViewItemSorter;
			listView_.ListViewItemSorter = null;

			// Clearing also removes the selection; SetSelectedRow restores one later from the
			// remembered index.
			listView_.Items.Clear();

			var itemsAdded = false;
			if (items_ != null && items_.Count > 0)
			{
				listView_.Items.AddRange(items_.ToArray());
				itemsAdded = true;
			}

			listView_.ListViewItemSorter = listSorter;
			listView_.Sorting = sortValue;

			if (itemsAdded)
			{
				// sort
				SortDeviceList(listView_);
				// The widths adapt to the new content through the list extension method.
				listView_.ResizeColumnsWidth(2, true);
			}

			// BeginUpdate and SuspendLayout above are undone on every path that got past the early
			// returns.
			listView_.EndUpdate();
			listView_.ResumeLayout(true);
		}

		//------------------------------------------------------------

		[STAThread]
		private void SetTitleTextThreadSafe(string dbName_)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => SetTitleTextThreadSafe(dbName_)));
				return;
			}

			// Translated caption, with the given default text used as the fallback; only the
			// database's file name without extension is appended, so "plant.db" gives the suffix
			// "plant".
			string titleText = ml.ml_string(1101, "Device list - database:");
			if (!string.IsNullOrEmpty(dbName_))
			{
				titleText += " " + Path.GetFileNameWithoutExtension(dbName_);
			}
			this.Text = titleText;

			// Also applies translated texts to the mask button and all column headers, so this
			// call sets every caption, not only the title.
			this.btnOpenDeviceMask.Text = ml.ml_string(1048, "Device &mask...");
			this.RowNumber.Text = ml.ml_string(12012, "No.");
			this.ColumnAlbatrosId.Text = ml.ml_string(1259, "AlbatrosId");
			this.ColumnDeviceDate.Text = ml.ml_string(1045, "Reading date");
			this.ColumnDeviceId.Text = Taldetec.Api.ml.ml_string(59, "Serial number");
			this.ColumnDeviceMedium.Text = Taldetec.Api.ml.ml_string(54, "Medium");
			this.ColumnDeviceType.Text = ml.ml_string(1044, "Type");
			this.ColumnFabNumber.Text = ml.ml_string(1046, "Manufacturing number");
			this.ColumnSoftwareVersion.Text = ml.ml_string(1094, "Version");
		}

		//------------------------------------------------------------

		[STAThread]
		private void SetButtonsEnabledThreadSafe(Button button_, bool enabled_)
		{
			// A null button is ignored.
			if (button_ == null)
			{
				return;
			}

			if (button_.InvokeRequired)
			{
				button_.Invoke(new Action(() => SetButtonsEnabledThreadSafe(button_, enabled_)));
				return;
			}
			// Runs on the button's own thread, as the check above marshals the call there when
			// needed.
			button_.Enabled = enabled_;
		}

		//------------------------------------------------------------

		[STAThread]
		private void SetLabelDisplayThreadSafe(string text_)
		{
			if (this.lbDisplayTextInfo.InvokeRequired)
			{
				this.lbDisplayTextInfo.Invoke(new Action(() => SetLabelDisplayThreadSafe(text_)));
				return;
			}
			// Runs on the label's thread, as the check above marshals the call there when needed.
			this.lbDisplayTextInfo.Text = text_;
		}

		//------------------------------------------------------------

		[STAThread]
		private void SetActivateDeviceList()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(SetActivateDeviceList));
				return;
			}
			// Replays the activation logic, so a database change reselects a row even while the
			// form is already active.
			DeviceListForm_OnActivated(this, EventArgs.Empty);
		}

		#endregion
		//------------------------------------------------------------
		#region devices

		private void OpenDeviceMask()
		{
			if (this.InvokeRequired)
			{
				Invoke(new Action(OpenDeviceMask));
				return;
			}
			// Double-click and Enter honour the same enabled state as the button.
			if (!btnOpenDeviceMask.Enabled)
			{
				return;
			}

			// Stays disabled while the data is loaded and the open event is raised, so a second
			// click cannot start another open.
			btnOpenDeviceMask.Enabled = false;

			DeviceListDataEventArgs evArgs = this._selectedItem.Tag as DeviceListDataEventArgs;
			// A row with no icon or no device record is ignored, as is the empty placeholder set
			// on Load.
			if ((this._selectedItem.ImageIndex == -1) || (evArgs == null))
			{
				btnOpenDeviceMask.Enabled = true;
				return;
			}

			// Both data sets are fetched by the device's database Id.
			DeviceDataItemsSet configData = FrameworkManager.Inst.GetThisData(evArgs.DeviceData.Id, EDeviceDataType.Configuration);
			DeviceDataItemsSet measData = FrameworkManager.Inst.GetThisData(evArgs.DeviceData.Id, EDeviceDataType.Measurement);

			if (measData != null)
			{
				// The configuration items are passed to AddMissingItems on the measurement set
				// before both sets go into the open request.
				measData.AddMissingItems(configData);
				NewDeviceCommandEventArgs evArgsAlb = new NewDeviceCommandEventArgs(
															evArgs.DeviceData.PluginId,
															configData, 
															measData,
															null,
															null
															);
				// Opening the mask is left to the subscribers of this event; the form only raises
				// it.
				EventManager.OpenDeviceMask(this, evArgsAlb);
			}
			else
			{
				// Without measurement data no mask is opened and only this error is logged.
				_log.ErrorFormat("Open DevId={0}, IdNr={1}, Fbr={2}, configData is null!",
								 evArgs.DeviceData.Id,
								 evArgs.DeviceData.IdentificationNumber,
								 evArgs.DeviceData.FabricationNumber);
			}
			btnOpenDeviceMask.Enabled = true;
		}

		#endregion
		//------------------------------------------------------------

		private void SetOemSettings()
		{
			if (this.InvokeRequired)
			{
				Invoke(new Action(SetOemSettings));
				return;
			}

			// The selected-row colors reuse the OEM header colors; the brushes are built once here
			// and reused on every draw.
			this._colorBgSelected = OemSettings.TextColorHeader;
			this._colorFgSelected = OemSettings.TextColorForeHeader;
			this._brushBgSelected = new SolidBrush(_colorBgSelected);
			this._brushFgSelected = new SolidBrush(_colorFgSelected);

			_brushBgNormal = new SolidBrush(OemSettings.FillColorBase);
			_brushFgNormal = new SolidBrush(OemSettings.TextColorStandard);

			// Besides colors, this sets the form icon, the fonts of the list, label and footer
			// buttons, and finally the footer controls' styling.
			Icon = Resources.DeviceListForm;

			OemSettings.SetTextStandard(this.DeviceList);

			OemSettings.SetTextProperties(this.lbDisplayTextInfo,
										  OemSettings.TextColorTitle,
										  OemSettings.FillColorHeader,
										  12, FontStyle.Bold);
			OemSettings.SetTextFooter(this.btnOpenDeviceMask);
			OemSettings.SetTextFooter(this.btnClose);
			OemSettings.SetTextFooter(this.btnDelete);

			SetOemForFooterControls();
		}

		//------------------------------------------------------------
		//
		// always Select but sometimes: DoubleClick on selected cell results in text edit
		// 
		private void DeviceList_OnItemSelectionChanged(object sender_, ListViewItemSelectionChangedEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}
			// Also called directly by SetSelectedRow, so it marshals to the UI thread itself.
			if (InvokeRequired)
			{
				Invoke(new Action(() => DeviceList_OnItemSelectionChanged(sender_, evArgs_)));
				return;
			}

			string modelText = string.Empty;
			
			// Changing rows raises a deselect event for the old row and a select event for the new
			// one; only the select stores the row and index.
			if (evArgs_.IsSelected)
			{
				this._selectedItem = evArgs_.Item;
				this._selectedRowIndex = evArgs_.ItemIndex;

				DeviceListDataEventArgs evArgs = this._selectedItem.Tag as DeviceListDataEventArgs;
				if (evArgs != null)
				{
					int deviceType = evArgs.DeviceData.PluginId;
					DeviceComponent deviceComponent;
					if ((this._deviceComponents != null) && (this._deviceComponents.TryGetValue(deviceType, out deviceComponent)))
					{
						string deviceName = GetOemDeviceName(deviceComponent, evArgs.DeviceData.AlbatrosIdNr);
						// Label text is the translated serial-number caption, the raw
						// identification number and the device name in brackets; it stays empty
						// when the row has no record or its plugin is unknown.
						modelText = string.Format("{0} {1} ({2})",
												  Taldetec.Api.ml.ml_string(59, "Serial number"),
												  evArgs.DeviceData.IdentificationNumber,
												  deviceName);
					}
				}

				// Unlike the SelectedIndexChanged handler, this enables both buttons for any
				// selected row; OpenDeviceMask and the delete handler still reject rows without an
				// icon.
				btnOpenDeviceMask.Enabled = true;
				btnDelete.Enabled = true;
			}
			else
			{
				btnOpenDeviceMask.Enabled = false;
				btnDelete.Enabled = false;
			}
			// Deselecting clears the label, as modelText is still empty then.
			this.lbDisplayTextInfo.Text = modelText;
		}

		private void DeviceListForm_OnKeyDown(object sender_, KeyEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}

			// F1 without modifiers opens the help page for this list; KeyPreview lets the form see
			// the key before the list does.
			if ((evArgs_.KeyCode == Keys.F1) && (evArgs_.Modifiers == Keys.None))
			{
				HelpManager.Inst.ShowHelpJumpTo(HelpId.QsuGerateliste);
			}
			else if (evArgs_.KeyCode == Keys.Delete)
			{
				// The Delete key follows the button's enabled state, so it cannot delete when the
				// button could not.
				var btnDelIsEnabled = false;
				if (btnDelete.InvokeRequired)
				{
					btnDelete.Invoke(new Action(() =>
					{
						btnDelIsEnabled = btnDelete.Enabled;
					}));
				}
				else
				{
					btnDelIsEnabled = btnDelete.Enabled;
				}

				if (btnDelIsEnabled)
				{
					// Delete passes null event arguments; the click handler does not read them.
					btnDelete_OnClick(this, null);
				}
			}
		}

		private void DeviceList_OnDrawItem(object sender_, DrawListViewItemEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}
			// Other views keep the standard drawing.
			if (this.DeviceList.View != View.Details)
			{
				evArgs_.DrawDefault = true;
				return;
			}
			// Draw the background for the item.
			evArgs_.DrawBackground();

			Brush brushBg;
			Brush brushFg;
			// A selected or focused row is painted in the header colors; every other row gets the
			// OEM base colors.
			if (evArgs_.Item.Selected
				|| evArgs_.Item.Focused)
			{
			    brushBg = _brushBgSelected;
			    brushFg = _brushFgSelected;
				evArgs_.Item.BackColor = this._colorBgSelected;
				evArgs_.Item.ForeColor = this._colorFgSelected;
			}
			else
			{
				brushBg = _brushBgNormal;
				brushFg = _brushFgNormal;
				evArgs_.Item.BackColor = OemSettings.FillColorBase;
				evArgs_.Item.ForeColor = OemSettings.TextColorStandard;
			}

			// The fill covers the default background drawn above with the chosen brush.
			evArgs_.Graphics.FillRectangle(brushBg, evArgs_.Bounds);

			// Draw the text for the item.
			Font font = DeviceList.Font;
			// Only the row-number text is drawn here; the other cells are drawn by the sub-item
			// handler.
			evArgs_.Graphics.DrawString(evArgs_.Item.Text, font, brushFg, evArgs_.Bounds);
		}

		private void DeviceList_OnDrawSubItem(object sender_, DrawListViewSubItemEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}
			// first in the row! draw
			if (evArgs_.ColumnIndex <= 0)
			{
				// Column 0 is drawn by the default renderer.
				evArgs_.DrawDefault = true;
				return;
			}

			// Draw the background for the SubItem.
			evArgs_.DrawBackground();

			Brush brushBg;
			Brush brushFg;
			if (evArgs_.Item.Selected
				|| evArgs_.Item.Focused)
			{
				brushBg = _brushBgSelected;
				brushFg = _brushFgSelected;
				evArgs_.Item.BackColor = this._colorBgSelected;
				evArgs_.Item.ForeColor = this._colorFgSelected;
			}
			else
			{
                brushBg = _brushBgNormal;
                brushFg = _brushFgNormal;
				evArgs_.Item.BackColor = OemSettings.FillColorBase;
				evArgs_.Item.ForeColor = OemSettings.TextColorStandard;
			}

			// Same color rule as the item handler, applied cell by cell.
			evArgs_.Graphics.FillRectangle(brushBg, evArgs_.Bounds);

			// Draw the text for the subitem.
			Font font = DeviceList.Font;
			evArgs_.Graphics.DrawString(evArgs_.SubItem.Text, font, brushFg, evArgs_.Bounds);
		}

		private void DeviceList_OnDrawColumnHeader(object sender_, DrawListViewColumnHeaderEventArgs evArgs_)
		{
			if (evArgs_ == null)
			{
				return;
			}
			// Headers always use the standard look.
			evArgs_.DrawDefault = true;
		}

		//------------------------------------------------------------
		
		private void btnDelete_OnClick(object sender_, EventArgs evArgs_)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() => btnDelete_OnClick(sender_, evArgs_)));
				return;
			}

			// The same guard as OpenDeviceMask: rows without an icon or a device record are
			// ignored.
			DeviceListDataEventArgs itemData = this._selectedItem.Tag as DeviceListDataEventArgs;
			if ((this._selectedItem.ImageIndex == -1) || (itemData == null))
			{
				btnDelete.Enabled = true;
				return;
			}

			DeviceComponent deviceComponent;
			// Devices whose plugin is unknown or not available cannot be deleted from here either.
			if ((this._deviceComponents == null) || !this._deviceComponents.TryGetValue(itemData.DeviceData.PluginId, out deviceComponent) || !deviceComponent.IsAvailable)
			{
				btnDelete.Enabled = true;
				return;
			}

			Devices devData = itemData.DeviceData;
			string deviceName = GetOemDeviceName(deviceComponent, devData.AlbatrosIdNr);
			string msgCaption = string.Empty;
			// The caption names the device by its trimmed manufacturing number, falling back to
			// the identification number when that is blank, followed by the device name in
			// brackets.
			if (!String.IsNullOrWhiteSpace(devData.FabricationNumber))
			{
				msgCaption = devData.FabricationNumber.Trim();
			}
			else
			{
				msgCaption = (devData.IdentificationNumber ?? string.Empty).Trim();
			}
			msgCaption += string.Format(" ({0})", deviceName);

			string msgText, outpText = string.Empty;
			msgText = ml.ml_string(8024, "You are about to delete the selected device data including its consumption values!{99}{2}{99}Do you really want to delete the data?");
			// Placeholder 0 receives a line break, 1 the device name and 2 an empty string;
			// doubled line breaks are then reduced to one.
			outpText = string.Format(msgText, Environment.NewLine, deviceName, outpText);
			outpText = outpText.Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine);

			TaldetecMsgBoxConfig cnf = new TaldetecMsgBoxConfig(OemDesign.DefaultDesign);
			cnf.FormIcon = Icon;
			// The second button, No, is the default, so pressing Enter at once does not delete.
			DialogResult answer = TaldetecMsgBox.Show(this, outpText, msgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, cnf);
			if (answer == DialogResult.Yes)
			{
				// The button stays disabled until a reload selects a row again.
				SetButtonsEnabledThreadSafe(btnDelete, false);
				DeleteDevice(itemData);
				// Reloads at once, so the deleted row disappears and SetSelectedRow picks the
				// neighbouring row by the remembered index.
				FillDeviceList();
			}
		}

		//------------------------------------------------------------

		private void DeleteDevice(DeviceListDataEventArgs item_)
		{
			// Deleting is left to the subscribers of this event, which receive the selected row's
			// record.
			EventManager.DeleteDevice(this, item_);
		}

		//------------------------------------------------------------
		
		private string GetOemDeviceName(DeviceComponent devComp_, ulong albatrosId_)
		{
			string deviceName;
			// The plugin's name for this AlbatrosId wins; when it is null, empty or only white
			// space, the plugin's general name is used.
			String oemName = devComp_.OemDeviceName(albatrosId_);
			if (String.IsNullOrWhiteSpace(oemName))
			{
				deviceName = devComp_.OemSetName;
			}
			else
			{
				deviceName = oemName;
			}
			return deviceName;
		}
	}
}
