/*
 * Extends the DevExpress vertical property grid so that rows bound to data items show modification
 * colors, write-state icons, measure units, input masks and validation errors. CreateRowEdit
 * builds each row's editor from the EditorAttribute and ValueCheckerAttribute found on the
 * property's value, and hooks Validating and Leave on it; more handlers are attached to the live
 * editor each time ShownEditor fires. Validation reaches ValidateEditedValue from the grid's
 * ValidatingEditor event or the repository item's Validating event, marking the data item
 * erroneous and setting editor error text, while key presses, spins, edits and popup buttons undo
 * that through ClearErrorState. The _firstErrFound flag, reset on every SelectedObject assignment,
 * limits scrolling to the first error row found. Assigning SelectedObject also reorders root
 * category rows to follow property declaration order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.Logging;

namespace Taldetec.Api.GuiItems {
	public class DevExpressPropertyGridEx : PropertyGridControl {
		#region Constants
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DevExpressPropertyGridEx));
		/// <summary>
		/// Header text color used when a focused row without UseTextColorAttribute is custom-drawn;
		/// read once when the type is initialized.
		/// </summary>
		private static readonly Color ForeSelectColor = Oem.OemSettings.TextColorForeHeader;
		/// <summary>
		/// UI culture of the thread that constructed the grid; CreateRowEdit assigns it to every
		/// text mask, so numeric and date masks follow this culture rather than whatever culture is
		/// current later.
		/// </summary>
		private readonly CultureInfo _gridCulture;
		#endregion

		#region Events
		/// <summary>
		/// Raised after every cell value change, once the grid has been refreshed and before the
		/// row's modified color is updated.
		/// </summary>
		public event EventHandler OnRefresh;
		#endregion

		#region Properties

		/// <summary>
		/// Fixed minimum band width in pixels; the base value is not used.
		/// </summary>
		public override int BandMinWidth => 250;

        /// <summary>
        /// Write-only: hides the base property so the style can be set but not read through this
        /// type.
        /// </summary>
        public new LayoutViewStyle LayoutStyle { set => base.LayoutStyle = value; }

        /// <summary>
        /// Hides the base property so that each assignment also reorders categories and re-arms
        /// first-error scrolling; assignments made through a base-typed reference skip both steps.
        /// </summary>
        public new object SelectedObject {
			get => base.SelectedObject; 
			set {
				base.SelectedObject = value;
				this.ReSortCategories(this);
				_firstErrFound = false;
			}
		}
		#endregion
		#region Fields

		/// <summary>
		/// True once an error row has been found for the current object; while set, later errors do
		/// not scroll their rows into view, and the SelectedObject setter clears it.
		/// </summary>
		private bool _firstErrFound = false;
		#endregion
		#region Construction
		public DevExpressPropertyGridEx() {
			this.TreeButtonStyle = TreeButtonStyle.ExplorerBar;
			this.AutoGenerateRows = true;
            this.InitializeComponent();

#pragma warning disable CS0618 // Type or member is obsolete
            // Each handler is removed before it is added so that exactly one subscription results
            // even if it was already attached; the last four handlers are only added.
            this.CustomDrawRowHeaderCell -= DevExpressPropertyGridEx_CustomDrawRowHeaderCell;
            this.CustomDrawRowHeaderCell += DevExpressPropertyGridEx_CustomDrawRowHeaderCell;
            this.ValidatingEditor -= new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.DevExpressPropertyGridEx_ValidatingEditor);
            this.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.DevExpressPropertyGridEx_ValidatingEditor);
            this.CellValueChanged -= DevExpressPropertyGridEx_CellValueChanged;
            this.CellValueChanged += DevExpressPropertyGridEx_CellValueChanged;
            this.EditorKeyDown -= new System.Windows.Forms.KeyEventHandler(this.DevExpressPropertyGridEx_EditorKeyDown);
            this.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.DevExpressPropertyGridEx_EditorKeyDown);
            this.KeyDown -= DevExpressPropertyGridEx_KeyDown;
            this.KeyDown += DevExpressPropertyGridEx_KeyDown;
            this.ShownEditor += new EventHandler(this.DevExpressPropertyGridEx_ShownEditor);
			this.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.DevExpressPropertyGridEx_ShowingEditor);
			this.InvalidValueException += DevExpressPropertyGridEx_InvalidValueException;
			this.CustomRecordCellEditForEditing += DevExpressPropertyGridEx_CustomRecordCellEditForEditing;
#pragma warning restore CS0618 // Type or member is obsolete

            // Editor buttons such as drop-down and spin arrows are drawn on all rows, not only on
            // the focused one.
            base.ShowButtonMode = ShowButtonModeEnum.ShowAlways;

			_gridCulture = Thread.CurrentThread.CurrentUICulture;
		}

		/// <summary>
		/// Runs when the grid picks an editor for a cell about to be edited. Popup editors whose
		/// EditorType implements IEditorValueNotEditable are switched to DisableTextEditor so the
		/// value can only be changed through the popup; ShowEditor is called only when the style
		/// actually changed, so an editor already in that style is not shown again.
		/// </summary>
		private void DevExpressPropertyGridEx_CustomRecordCellEditForEditing(object sender_, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs evArgs_) {
			if(evArgs_ == null) {
				return;
			}
			RepositoryItem rp = evArgs_.RepositoryItem;
			if(rp == null) {
				return;
			}
			bool noEdit = false;
			var rpPopUp = rp as Taldetec.Data.DevExEditors.RepositoryItems.RepositoryItemPopupContainerEditEx;
			if(rpPopUp != null && rpPopUp.EditorType != null) {
                noEdit = rpPopUp.EditorType.Implements(typeof(IEditorValueNotEditable));
				if(noEdit) {
					if(rpPopUp.TextEditStyle != TextEditStyles.DisableTextEditor) {
						rpPopUp.TextEditStyle = TextEditStyles.DisableTextEditor;
						ShowEditor();
					} 
				}
			}
		}

		/// <summary>
		/// Closes the active editor, which posts its value and may run validation; an exception
		/// raised while closing is swallowed and reported as false. The finally block guarantees
		/// EndAllowHideException is paired with BeginAllowHideException even when CloseEditor
		/// throws.
		/// </summary>
		public bool CommitEditor() {
			bool result = true;
			this.ContainerHelper.BeginAllowHideException();
			try {
				try {
					CloseEditor();
				} catch {
					result = false;
				}
			} finally {
				this.ContainerHelper.EndAllowHideException();
			}
			return result;
		}

		/// <summary>
		/// The delegate is copied to a local first so that a handler removed between the null check
		/// and the call cannot leave a null delegate to invoke.
		/// </summary>
		private void InvokeOnRefresh(EventArgs evArgs_) {
			EventHandler handler = OnRefresh;
			if(handler != null) handler(this, evArgs_);
		}
		/// <summary>
		/// Builds the repository item for a row. It colors the row by IsValueChanged, prefers an
		/// editor named by EditorAttribute on the property's value, falls back to the base editor,
		/// applies ValueCheckerAttribute masks to text editors, and finally hooks Validating and
		/// Leave. Attributes are read from the value object's own type descriptor, so a null value
		/// yields no custom editor and no mask.
		/// </summary>
		protected override RepositoryItem CreateRowEdit(RowProperties rowProps_) {

			bool valueChanged = IsValueChanged(rowProps_.FieldName);
			if (valueChanged) {
				rowProps_.Row.Appearance.BackColor = Oem.OemSettings.ModifiedColor;
				rowProps_.Row.Appearance.BackColor2 = Oem.OemSettings.ModifiedColor;
			} else {
				rowProps_.Row.Appearance.BackColor = Oem.OemSettings.FillColorBase;
				rowProps_.Row.Appearance.BackColor2 = Oem.OemSettings.FillColorBase;
			}

			RepositoryItem result = null;

			Type editorAttributeType = typeof(System.ComponentModel.EditorAttribute);
			DevExpress.XtraVerticalGrid.Data.DescriptorContext dContext = DataModeHelper.GetDescriptorContext(rowProps_.FieldName);
			System.ComponentModel.PropertyDescriptor propDesc = dContext.PropertyDescriptor;
			System.ComponentModel.EditorAttribute attrEditor = null;
			// Get custom attributes
			Taldetec.Api.Common.Attributes.ValueCheckerAttribute attrValChk = null;
			if (propDesc != null) {
				object propObj = propDesc.GetValue(dContext.Instance);
				if (propObj != null) {
					AttributeCollection attributeCollection = TypeDescriptor.GetAttributes(propObj);
					attrEditor = attributeCollection[editorAttributeType] as System.ComponentModel.EditorAttribute;
					attrValChk = Data.TypeConverterHelper.GetValueCheckerAttribute(propObj);
				}
			}

			// Get editor defined with attribute
			if (attrEditor != null) {
				// Type of special editor defined with attribute
				Type tpEd = System.Type.GetType(attrEditor.EditorTypeName);
				// An EditorAttribute type name that Type.GetType cannot resolve yields null here,
				// and the base editor is used.
				if (tpEd != null) {
					// Make instance of special editor if possible
					RepositoryItem repo = null;
					// Editors whose direct base class is UITypeEditor are skipped, leaving result
					// null so the base editor is used; other editor types are looked up in the
					// grid's repository by their simple type name.
					if (tpEd.BaseType != typeof(System.Drawing.Design.UITypeEditor)) {
						repo = RepositoryItems[tpEd.Name];
						if (repo == null) {
							System.Activator.CreateInstance(tpEd);
							try {
								// A failure while adding leaves repo null, so the row falls back
								// to the base editor. Entries are keyed by the short type name, so
								// two editor types with the same name in different namespaces
								// share one entry.
								repo = RepositoryItems.Add(tpEd.Name);
								if (repo != null)
									repo.Name = tpEd.Name;
							} catch { }
						}
					}
					// Each row gets its own clone of the shared repository item, passed through
					// MakeDefault, so per-row changes such as the masks below do not alter the
					// shared entry.
					if (repo != null)
						result = MakeDefault((RepositoryItem) repo.Clone());
				}
			}

			if (result == null) {
				result = base.CreateRowEdit(rowProps_);
			}


			// Check value checker attribute
			if (attrValChk != null) {
				if (result != null) {
					RepositoryItemTextEdit repoTxt = result as RepositoryItemTextEdit;
					// Masks apply only to editors derived from RepositoryItemTextEdit and only
					// when MaskType is non-zero; other editors keep the configuration they already
					// have.
					if (repoTxt != null && attrValChk.MaskType != 0) {
						// Set culture for mask processing
						repoTxt.Mask.Culture = _gridCulture;
						// Mandatory values
						if (attrValChk.Mandatory)
							repoTxt.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

						// Prepare masks
						switch (attrValChk.MaskType) {
							case EMaskType.None:
								break;
							case EMaskType.DateTime: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
								}
								break;

							case EMaskType.DateTimeAdvancingCaret: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
								}
								break;

							// Numeric masks are generated from MaxSymbols and DecimalPlaces; an
							// empty generated mask leaves the editor's existing edit mask in
							// place.
							case EMaskType.Numeric: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

									string editMask = CreateNumericMask(attrValChk);
									if (editMask.Length > 0) {
										repoTxt.Mask.EditMask = editMask;
									}
								}
								break;

							// The RegEx mask is empty when the attribute defines neither a full
							// pattern nor a single-symbol pattern.
							case EMaskType.RegEx: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

									repoTxt.Mask.EditMask = CreateRegexMask(attrValChk);
								}
								break;

							case EMaskType.Regular: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
								}
								break;

							case EMaskType.Simple: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
								}
								break;

							case EMaskType.Custom: {
									repoTxt.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Custom;
								}
								break;

							// A MaskType outside the listed values throws, aborting creation of
							// the row editor.
							default:
								throw new ArgumentOutOfRangeException();
						}
						// If edit mask is specified then apply it
						if (!String.IsNullOrEmpty(attrValChk.EditMask))
							repoTxt.Mask.EditMask = attrValChk.EditMask;

						result = repoTxt;
					}
				}
			}

			// Removing before adding keeps one subscription when the same repository item passes
			// through here again for another row.
			if (result != null) {
				result.Validating -= RepositoryItem_Validating;
				result.Validating += RepositoryItem_Validating;

				result.Leave -= RepositoryItem_Leave;
				result.Leave += RepositoryItem_Leave;
			}

			return result;
		}

		/// <summary>
		/// Resolves a row to the current value of its bound property on the descriptor's instance;
		/// a null row, a missing descriptor context or a missing property descriptor all give null.
		/// </summary>
		private object GetValueFromRow(RowProperties props_) {
			DevExpress.XtraVerticalGrid.Data.DescriptorContext descContext = null;
			System.ComponentModel.PropertyDescriptor propertyDescriptor = null;

			if (props_ != null) {
				string fieldName = props_.FieldName;
				descContext = DataModeHelper.GetDescriptorContext(fieldName);
			}
			if (descContext != null) {
				propertyDescriptor = descContext.PropertyDescriptor;
			}
			object value = null;
			if (propertyDescriptor != null) {
				value = propertyDescriptor.GetValue(descContext.Instance);
			}
			return value;
		}

		/// <summary>
		/// Returns null when the collection holds no UseWriteStateAttribute.
		/// </summary>
		private Taldetec.Api.Common.Attributes.UseWriteStateAttribute GetAttributState(AttributeCollection attrs_) {
			var attrib = attrs_[typeof(Taldetec.Api.Common.Attributes.UseWriteStateAttribute)] as Taldetec.Api.Common.Attributes.UseWriteStateAttribute;
			return attrib;
		}
		/// <summary>
		/// Maps the attribute's write state to a status icon; a null attribute or Undefined gives
		/// no image, and an unknown state throws.
		/// </summary>
		private Image GetWriteStateImage(Taldetec.Api.Common.Attributes.UseWriteStateAttribute attr_) {

			Image image = null;
			if (attr_ != null) {
				switch (attr_.WriteState) {
					case Api.Common.Attributes.UseWriteStateAttribute.EWriteState.Undefined:
						break;
					case Api.Common.Attributes.UseWriteStateAttribute.EWriteState.NoChanges:
						image = GuiItems.Properties.Resources.NoChanges;
						break;
					case Api.Common.Attributes.UseWriteStateAttribute.EWriteState.Modified:
						image = GuiItems.Properties.Resources.YesChanges;
						break;
					case Api.Common.Attributes.UseWriteStateAttribute.EWriteState.WriteOk:
						image = GuiItems.Properties.Resources.SaveOk;
						break;
					case Api.Common.Attributes.UseWriteStateAttribute.EWriteState.WriteFailed:
						image = GuiItems.Properties.Resources.SaveNok;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return image;
		}

		/// <summary>
		/// Runs after the base has filled the cell's view info, so DisplayText here is the
		/// base-formatted text. Values implementing IMeasureUnitGet get their unit appended, e.g.
		/// text "42" with unit "mm" becomes "42 mm"; popup container editors get no unit. Values
		/// carrying ErrorTextAttribute get the row error set on every pass.
		/// </summary>
		protected override void UpdateEditViewInfoData(BaseEditViewInfo editViewInfo_, RowProperties props_, int recordIndex_) {
			base.UpdateEditViewInfoData(editViewInfo_, props_, recordIndex_);
			object value = GetValueFromRow(props_);
			if (value == null)
				return;
			AttributeCollection attributeCollection = TypeDescriptor.GetAttributes(value);
			// Get custom attributes
			Taldetec.Api.Common.Attributes.ValueCheckerAttribute attrValChk = Data.TypeConverterHelper.GetValueCheckerAttribute(value);
			// Get measure units attribute
			Data.DataItems.IMeasureUnitGet propMeasUnitObj = value as Data.DataItems.IMeasureUnitGet;
			if (propMeasUnitObj != null) {
				string dispText = editViewInfo_.DisplayText;
				string measureUnits = string.Empty;
				// With ZeroFill the text is padded to MaxSymbols through FillWithLeadingNull
				// before the unit is appended.
				if (!(editViewInfo_ is PopupContainerEditViewInfo)) {
					// Apply left fill
					if (attrValChk != null && attrValChk.ZeroFill)
						dispText = Tools.Utils.FillWithLeadingNull(editViewInfo_.DisplayText, attrValChk.MaxSymbols);
					// Measure unit form
					Data.DataItems.IMeasureUnitPluralGet pluralGetInf = value as Data.DataItems.IMeasureUnitPluralGet;
					// Values implementing IMeasureUnitPluralGet choose the unit form themselves;
					// others use the plain MeasureUnit string.
					if (pluralGetInf != null) {
						measureUnits = pluralGetInf.GetMeasureUnitInCorrectForm();
					} else {
						measureUnits = propMeasUnitObj.MeasureUnit;
					}
				}
				// measureUnits stays empty for popup container editors, so their text is left as
				// the base produced it.
				if (measureUnits.Length > 0)
					editViewInfo_.SetDisplayText(String.Format("{0} {1}", dispText, measureUnits));
			}

			// Get error from object
			var attrError = attributeCollection[typeof(Taldetec.Api.Common.Attributes.ErrorTextAttribute)]
				as Taldetec.Api.Common.Attributes.ErrorTextAttribute;
			if (attrError != null) {
				// Only the first error row found since the last SelectedObject assignment is
				// scrolled into view.
				if (!_firstErrFound) {
					_firstErrFound = true;
					MakeRowVisible(props_.Row);
				}
				SetRowError(props_, attrError.ErrorText);
			}
		}

		/// <summary>
		/// Create mask for general number editing
		/// </summary>
		/// <param name="attrValChk_"></param>
		/// <returns></returns>
		private static string CreateNumericMask(Taldetec.Api.Common.Attributes.ValueCheckerAttribute attrValChk_) {
			// Builds a numeric mask of MaxSymbols positions: '#', or '0' with ZeroFill, for
			// ordinary digits. With decimals, the digit just before the point and the first
			// decimal digit are forced to '0', and the point lands where indIntSc equals the loop
			// index plus one.
			string result = String.Empty;
			string zf = "#";
			if (attrValChk_.ZeroFill) {
				zf = "0";
			}
			int indIntSc = attrValChk_.MaxSymbols - attrValChk_.DecimalPlaces;
			// Example: MaxSymbols 6, DecimalPlaces 2 and no ZeroFill give indIntSc 4; the loop
			// writes "#", "#", "0" at ii 2, "." at ii 3 and "0" at ii 4, then the tail adds "#",
			// producing "##0.0#". DecimalPlaces 0 with MaxSymbols 4 gives "###" plus a final "0",
			// i.e. "###0".
			for (int ii = 0; ii < attrValChk_.MaxSymbols - 1; ii++) {
				if (attrValChk_.DecimalPlaces > 0) {
					if (indIntSc == ii) {
						result = result + "0";
					} else if (indIntSc == ii + 1) {
						result = result + ".";
					} else if (indIntSc == ii + 2) {
						result = result + "0";
					} else {
						result = result + zf;
					}
				} else {
					result = result + zf;
				}
			}
			// For whole numbers the last position is '0' so at least one digit is shown; with
			// decimals the last decimal place stays optional unless ZeroFill is set.
			if (attrValChk_.DecimalPlaces == 0) {
				result = result + "0";
			} else {
				result = result + zf;
			}
			// With PositiveOnly a trailing ';' is added, giving the mask an empty negative
			// section.
			if (attrValChk_.PositiveOnly) {
				result = result + ";";
			}
			return result;
		}

		/// <summary>
		/// Create mask for regular expressions
		/// </summary>
		/// <param name="attrValChk_"></param>
		/// <returns></returns>
		private static string CreateRegexMask(Taldetec.Api.Common.Attributes.ValueCheckerAttribute attrValChk_) {
			// A full RegexValue is used verbatim; otherwise RegexValue1Symbol is repeated
			// MaxSymbols times, e.g. "[0-9]" with MaxSymbols 3 becomes "[0-9][0-9][0-9]".
			string result = String.Empty;
			if (!String.IsNullOrEmpty(attrValChk_.RegexValue)) {
				result = attrValChk_.RegexValue;
			} else if (!String.IsNullOrEmpty(attrValChk_.RegexValue1Symbol)) {
				string c = attrValChk_.RegexValue1Symbol;
				for (int ii = 0; ii < attrValChk_.MaxSymbols; ii++)
					result += c;
			}
			return result;
		}

		/// <summary>
		/// Check boxes and combo boxes post their value on each change so the data item updates at
		/// once; not-editable and popup container editors are matched first and wait for leave or
		/// validation instead.
		/// </summary>
		private void ActiveEditor_EditValueChanged(object sender_, EventArgs evArgs_) {
			if (sender_ is IEditorValueNotEditable) {
			} else if (sender_ is DevExpress.XtraEditors.PopupContainerEdit) {
			} else if (sender_ is DevExpress.XtraEditors.CheckEdit || sender_ is DevExpress.XtraEditors.ComboBoxEdit) {
				PostEditor();
			}
		}

		/// <summary>
		/// Any user modification removes a previously shown validation error.
		/// </summary>
		private void ActiveEditor_Modified(object sender_, EventArgs evArgs_) {
			ClearErrorState();
		}

		private void ActiveEditor_CustomDisplayText(object sender_, EventArgs evArgs_) {
		}

		/// <summary>
		/// Fires when the editor is asked to step its value. For a spin editor that also exposes a
		/// data item, steps past the ValueCheckerAttribute limits are blocked: with MinValue 0 and
		/// MaxValue 10, spinning up from 10 or down from 0 sets Handled, while spinning up from 9
		/// is allowed. Other text editors have spinning suppressed entirely.
		/// </summary>
		private void ActiveEditor_Spin(object sender_, DevExpress.XtraEditors.Controls.SpinEventArgs evArgs_) {
			DevExpress.XtraEditors.BaseSpinEdit spinEdit = this.ActiveEditor as DevExpress.XtraEditors.BaseSpinEdit;
			Data.DataItems.IDataItemValueGet propValGet = this.ActiveEditor as Data.DataItems.IDataItemValueGet;
			if (propValGet != null && spinEdit != null) {
				spinEdit.Spin -= ActiveEditor_Spin;
				spinEdit.Spin += ActiveEditor_Spin;

				ClearErrorState();

				Data.DataItems.DataItemValueBase valueBase = propValGet.ItemValueBase;
				Taldetec.Api.Common.Attributes.ValueCheckerAttribute attrValChk = TypeConverterHelper.GetValueCheckerAttribute(valueBase);
				if (attrValChk != null) {
					Int32 minVal = (Int32) attrValChk.MinValue;
					Int32 maxVal = (Int32) attrValChk.MaxValue;
					var editVal = spinEdit.EditValue;
					// Only decimal edit values are range-checked; a decimal that does not fit
					// Int32 makes the conversion throw and blocks the step.
					if (editVal is decimal) {
						try {
							Int32 val = Convert.ToInt32((decimal) editVal);
							if (evArgs_.IsSpinUp) {
								evArgs_.Handled = (val > maxVal - 1);
							} else {
								evArgs_.Handled = (val < minVal + 1);
							}
						} catch {
							evArgs_.Handled = true;
						}
					}
					System.Threading.Thread.Sleep(10);
				}
			} else if (sender_ is DevExpress.XtraEditors.TextEdit) {
				evArgs_.Handled = true;
			}
		}

		private void ActiveEditor_Validating(object sender_, System.ComponentModel.CancelEventArgs evArgs_) {
		}

		/// <summary>
		/// KeyData &amp; KeyCode strips the modifier bits, leaving the bare key. Alt+Down opens the
		/// popup; Space opens it with or without modifiers.
		/// </summary>
		private void CheckPopupKeys(object sender_, System.Windows.Forms.KeyEventArgs evArgs_) {
			if(evArgs_.Alt && ((evArgs_.KeyData & evArgs_.KeyCode) == System.Windows.Forms.Keys.Down)) {
				// Handle popup definition
				ShowPopupEditor(sender_, evArgs_);
			}
			else if((evArgs_.KeyData & evArgs_.KeyCode) == Keys.Space) {
				// Handle popup definition
				ShowPopupEditor(sender_, evArgs_);
			}
		}

		/// <summary>
		/// Does nothing when no editor is active or it shows no error. Otherwise clears the
		/// editor's error text and icon and the erroneous mark on the focused row's data item,
		/// undoing what ValidateEditedValue sets.
		/// </summary>
		private void ClearErrorState() {
			if(this.ActiveEditor == null || this.ActiveEditor.ErrorText == null)
				return;
			this.ActiveEditor.ErrorText = null;
			this.ActiveEditor.ErrorIcon = null;

			var props = this.FocusedRow.GetRowProperties(FocusedRecordCellIndex);

			var valueObject = GetValueFromRow(props);
			Taldetec.Api.Data.DataItems.DataItem di = valueObject as Data.DataItems.DataItem;
			if(di != null) {
				di.ClearErroneus();
			}
		}

		/// <summary>
		/// Read-only items are never reported as changed; an item counts as changed only when both
		/// Modified and HasChangedValue are true.
		/// </summary>
		private bool IsValueChanged(string fieldName_) {
			bool result = false;

			var propDesc = GetPropertyDescriptorPdi(fieldName_);
			if (propDesc != null) {
				var dataItemValue = propDesc.DataItemValue;
				if (dataItemValue != null && !dataItemValue.ReadOnly) {
					result = dataItemValue.Modified  && dataItemValue.HasChangedValue;

					// Для паролей учитывается также состояние поля подтверждения нового пароля,
					// чтобы правильно определить состояние редактирования.

					if(!result) {
						// An unchanged manual password still counts as changed when the
						// confirmation or auto password item in the same collection is changed.
						if(dataItemValue.Id == Taldetec.Api.Data.DataItems.EDataItem.UserManualPassword) {
							var pswdConfirm = dataItemValue.ItemCollection.FindAnyOf<Api.Data.DataItems.DataItemUserPasswordBase>(
								Taldetec.Api.Data.DataItems.EDataItem.UserManualPasswordConfirm, Data.DataItems.EDataItem.UserAutoPassword);
							if(pswdConfirm != null) {
								result = pswdConfirm.Modified && pswdConfirm.HasChangedValue;
							}
						}
					}
				}
			}

			return result;
		}

		#region Event handlers
		/// <summary>
		/// After any cell change the grid is refreshed, OnRefresh listeners are notified, and the
		/// row background is recolored the same way CreateRowEdit colors it.
		/// </summary>
		private void DevExpressPropertyGridEx_CellValueChanged(object sender_, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs evArgs_) {
			if(evArgs_ == null) {
				return;
			}

			BaseRow row = evArgs_.Row;
			this.Refresh();

			InvokeOnRefresh(new EventArgs());

			bool valueChanged = IsValueChanged(row.Properties.FieldName);
			if (valueChanged) {
				row.Appearance.BackColor = Oem.OemSettings.ModifiedColor;
				row.Appearance.BackColor2 = Oem.OemSettings.ModifiedColor;
			} else {
				row.Appearance.BackColor = Oem.OemSettings.FillColorBase;
				row.Appearance.BackColor2 = Oem.OemSettings.FillColorBase;
			}
		}

		/// <summary>
		/// Custom-paints a row header. Category rows and rows not bound to a DataItemValueBase keep
		/// default drawing. Changed values get the modified background and an unchanged focused row
		/// gets the header color; a UseTextColorAttribute color, or the selection color for a
		/// focused row, is drawn with a fore color adjusted against that background, and a
		/// write-state icon is drawn last.
		/// </summary>
		private void DevExpressPropertyGridEx_CustomDrawRowHeaderCell(object sender_, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs evArgs_) {
			if(evArgs_ == null) {
				return;
			}

			BaseRow row = evArgs_.Row;
			if (IsCategoryRow(row)) {
				return;
			}

			var descrPdi = GetPropertyDescriptorPdi(row.Properties.FieldName);
			if (descrPdi == null) {
				return;
			}

			var dataItem = descrPdi.DataItem;
			if (dataItem == null) {
				return;
			}

			var ditm = dataItem as Data.DataItems.DataItemValueBase;
			if (ditm == null) {
				return;
			}

			AttributeCollection attrs = TypeDescriptor.GetAttributes(ditm);
			Type attrTp = typeof(Taldetec.Api.Common.Attributes.UseTextColorAttribute);
			var attrib = attrs[attrTp] as Taldetec.Api.Common.Attributes.UseTextColorAttribute;

			bool valueChanged = IsValueChanged(row.Properties.FieldName);
			if (valueChanged) {
				evArgs_.Appearance.BackColor = Oem.OemSettings.ModifiedColor;
				evArgs_.Appearance.BackColor2 = Oem.OemSettings.ModifiedColor;
			} else {
				// Если строчка активна наружим цвет
				if (evArgs_.Focused) {
					evArgs_.Appearance.BackColor = Oem.OemSettings.TextColorHeader;
					evArgs_.Appearance.BackColor2 = Oem.OemSettings.TextColorHeader;
				}
			}

			// Окраска активного элемента, если задан цвет
			if (attrib != null && attrib.Color != Color.Empty) {
				bool canPaint = true;
				// Read-only items, and items in the close-modal UI state, are left untinted while
				// they are valid, unless the row is focused.
				if (descrPdi.IsReadOnly || dataItem.IsUIState(Data.DataItems.DataItem.EUiState.UsCloseModal)) {
					if (dataItem.Valid) {
						canPaint = false;
					}
				}

				if (canPaint || evArgs_.Focused) {
					// Setting Handled stops the default drawing, so the background fill and
					// caption must be drawn here.
					evArgs_.Handled = true;
					evArgs_.Appearance.FillRectangle(evArgs_.Cache, evArgs_.Bounds);

					Color fore = attrib.Color;
					evArgs_.Appearance.ForeColor = evArgs_.Appearance.BackColor.GetReadableForeColor(fore);
					evArgs_.Appearance.DrawString(evArgs_.Cache, evArgs_.Caption, evArgs_.CaptionRect);
				}
			} else {
				// Если строчка активна выделяем
				if (evArgs_.Focused) {
					evArgs_.Handled = true;
					evArgs_.Appearance.FillRectangle(evArgs_.Cache, evArgs_.Bounds);

					evArgs_.Appearance.ForeColor = evArgs_.Appearance.BackColor.GetReadableForeColor(ForeSelectColor);
					evArgs_.Appearance.DrawString(evArgs_.Cache, evArgs_.Caption, evArgs_.CaptionRect);
				}
			}

			// Окраска в зависимости от состояния записи
			var attribState = GetAttributState(attrs);
			if (attribState != null) {
				// Для DataItem'а пароля учитывается состояние поля подтверждения.
				if (dataItem.Id == Taldetec.Api.Data.DataItems.EDataItem.UserManualPassword) {
					// When the password's own state is NoChanges or WriteOk, any confirmation
					// state other than None and OkWritten replaces it through WriteStateToAttrib;
					// the change is made on the attribute object itself.
					if (attribState.WriteState == Api.Common.Attributes.UseWriteStateAttribute.EWriteState.NoChanges
						|| attribState.WriteState == Api.Common.Attributes.UseWriteStateAttribute.EWriteState.WriteOk) {
						var pswdConfirm = ((Api.Data.DataItems.DataItemValueBase)dataItem).ItemCollection.FindAnyOf<Api.Data.DataItems.DataItemUserPasswordBase>(
							Taldetec.Api.Data.DataItems.EDataItem.UserManualPasswordConfirm, Data.DataItems.EDataItem.UserAutoPassword);
						if(pswdConfirm != null) {
							if (pswdConfirm.WriteState != Data.DataItems.DataItem.EWriteState.None
								&& pswdConfirm.WriteState != Data.DataItems.DataItem.EWriteState.OkWritten) {
								attribState.WriteState = Data.DataItems.DataItem.WriteStateToAttrib(pswdConfirm.WriteState);
							}
						}
					}
				}
			}
			var image = GetWriteStateImage(attribState);
			if (image != null) {
				// The icon takes the rightmost image-width pixels of the header: bounds at X 0
				// with width 200 and a 16-pixel image give r.X 184 and width 16.
				Rectangle r = evArgs_.Bounds;
				r.X = r.Right - image.Width;
				r.Width = image.Width;

				// Background, caption and focus rectangle are repainted before the icon, so the
				// header is drawn completely here even if an earlier branch already painted it.
				evArgs_.Appearance.FillRectangle(evArgs_.Cache, evArgs_.Bounds);
				evArgs_.Appearance.DrawString(evArgs_.Cache, evArgs_.Caption, evArgs_.CaptionRect);

				DevExpress.Utils.Paint.XPaint.Graphics.DrawFocusRectangle(evArgs_.Graphics, evArgs_.FocusRect, evArgs_.Appearance.ForeColor, evArgs_.Appearance.BackColor);

				evArgs_.Graphics.DrawImage(image, r);
				evArgs_.Handled = true;
			}
		}

		/// <summary>
		/// Returns null when the field has no descriptor context or its descriptor is not a
		/// DataItemPropertyDescriptor, letting callers skip rows not bound to data items.
		/// </summary>
		private Data.PropertyGrid.DataItemPropertyDescriptor GetPropertyDescriptorPdi(string fieldName_) {
			DevExpress.XtraVerticalGrid.Data.DescriptorContext descContext = DataModeHelper.GetDescriptorContext(fieldName_);
			if (descContext == null) {
				return null;
			}

			PropertyDescriptor propertyDescriptor = descContext.PropertyDescriptor;
			Data.PropertyGrid.DataItemPropertyDescriptor result = propertyDescriptor as Data.PropertyGrid.DataItemPropertyDescriptor;
			return result;
		}

		/// <summary>
		/// Any key in the editor first clears the error state, then may open a popup.
		/// </summary>
		private void DevExpressPropertyGridEx_EditorKeyDown(object sender_, KeyEventArgs evArgs_) {
			if(evArgs_ == null) {
				return;
			}

			ClearErrorState();

			CheckPopupKeys(sender_, evArgs_);
		}

		/// <summary>
		/// The stock localized invalid-value text is replaced by the application's own message; any
		/// other error text, such as one set by ValidateEditedValue, is kept.
		/// </summary>
		private void DevExpressPropertyGridEx_InvalidValueException(object sender_, InvalidValueExceptionEventArgs evArgs_) {
			if(evArgs_ == null) {
				return;
			}
			// Get localized control message
			String ctrMsg = Localizer.Active.GetLocalizedString(StringId.InvalidValueText) ;
			if(evArgs_.ErrorText == ctrMsg) {
				// In most cases it's a general message caused by a conversion error
				evArgs_.ErrorText = Taldetec.Api.MultiLang.MultiLangBase<GuiTexts>.ml_string(3001, "Value is not allowed");
			}
		}

		private void DevExpressPropertyGridEx_KeyDown(object sender_, KeyEventArgs evArgs_) {
			CheckPopupKeys(sender_, evArgs_);
		}

		/// <summary>
		/// Editing is refused for read-only properties; an earlier cancel is left in place.
		/// </summary>
		private void DevExpressPropertyGridEx_ShowingEditor(object sender_, System.ComponentModel.CancelEventArgs evArgs_) {
			if(evArgs_ == null || evArgs_.Cancel) {
				return;
			}

			PropertyDescriptor pDesc = GetPropertyDescriptor(FocusedRow);
			if (pDesc == null) {
				return;
			}
			bool isReadOnly = pDesc.IsReadOnly;

			if (isReadOnly) {
				evArgs_.Cancel = true;
			}

		}

		/// <summary>
		/// Runs each time an editor is shown. Handlers are removed before they are added, so
		/// repeated showings of one editor instance leave a single subscription each.
		/// </summary>
		private void DevExpressPropertyGridEx_ShownEditor(object sender_, EventArgs evArgs_) {
			if(ActiveEditor != null) {
				ActiveEditor.EditValueChanged -= ActiveEditor_EditValueChanged;
				ActiveEditor.EditValueChanged += ActiveEditor_EditValueChanged;

				ActiveEditor.Validating -= ActiveEditor_Validating;
				ActiveEditor.Validating += ActiveEditor_Validating;

				ActiveEditor.Modified -= ActiveEditor_Modified;
				ActiveEditor.Modified += ActiveEditor_Modified;

				ActiveEditor.CustomDisplayText -= ActiveEditor_CustomDisplayText;
				ActiveEditor.CustomDisplayText += ActiveEditor_CustomDisplayText;

				// The editor type name is compared without regard to case, so any casing of
				// "TaldetecSpinEdit" matches.
				if(ActiveEditor.EditorTypeName.Equals("TaldetecSpinEdit",StringComparison.InvariantCultureIgnoreCase)) {
					// Spin limits are attached only when the spin editor also exposes its data
					// item through IDataItemValueGet.
					DevExpress.XtraEditors.BaseSpinEdit spinEdit = ActiveEditor as DevExpress.XtraEditors.BaseSpinEdit;
					Data.DataItems.IDataItemValueGet propValGet = ActiveEditor as Data.DataItems.IDataItemValueGet;
					if(propValGet != null && spinEdit != null) {
						spinEdit.Spin -= ActiveEditor_Spin;
						spinEdit.Spin += ActiveEditor_Spin;
					}
				} else {
					DevExpress.XtraEditors.TextEdit textEdit = ActiveEditor as DevExpress.XtraEditors.TextEdit;
					if(textEdit != null) {
					// Подставим в элемент control корректные значения ComboBox'а
						RepositoryItem rpb = ActiveEditor.Properties;
						RepositoryItemComboBox repoCombo = rpb as RepositoryItemComboBox;
						Data.DataItems.IDataItemValueGet propValGet = ActiveEditor as Data.DataItems.IDataItemValueGet;
						// Combo box items are refilled from the data item's type converter each
						// time the editor opens; a null or empty list of standard values leaves
						// the existing items.
						if(propValGet != null && repoCombo != null) {
							var typeConv = TypeDescriptor.GetConverter(propValGet.ItemValueBase);
							if (typeConv.GetStandardValuesSupported()) {
								Data.PropertyGrid.DescriptorContextPg pgCtx = new Data.PropertyGrid.DescriptorContextPg(propValGet.ItemValueBase);
								var lst = typeConv.GetStandardValues(pgCtx);
								if (lst != null) {
									if (lst.Count > 0) {
										// Add range of values
										repoCombo.Items.Clear();
										repoCombo.Items.AddRange(lst);
									}
								}
							}
						}

						DevExpress.XtraEditors.PopupBaseEdit popupEdit = ActiveEditor as DevExpress.XtraEditors.PopupBaseEdit;
						if (popupEdit != null) {
							popupEdit.ButtonPressed -= PopupEditButtonPressed;
							popupEdit.ButtonPressed += PopupEditButtonPressed;
						}

						// Every other text editor also gets the spin handler, so ActiveEditor_Spin
						// can suppress stepping.
						textEdit.Spin -= ActiveEditor_Spin;
						textEdit.Spin += ActiveEditor_Spin;
					}
				}
			}

		}

		/// <summary>
		/// Bridges the grid's validation to ValidateEditedValue through a fresh CancelEventArgs; a
		/// cancel marks the value invalid and reuses the error text ValidateEditedValue put on the
		/// editor.
		/// </summary>
		private void DevExpressPropertyGridEx_ValidatingEditor(object sender_, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs evArgs_) {

			System.ComponentModel.CancelEventArgs tempCancelEventArgs = new System.ComponentModel.CancelEventArgs();
			ValidateEditedValue(tempCancelEventArgs);
			if (tempCancelEventArgs.Cancel) {
				evArgs_.Valid = false;
				if (ActiveEditor != null)
					evArgs_.ErrorText = ActiveEditor.ErrorText;
			}
		}
		#endregion
		#endregion
		#region Methods
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// DevExpressPropertyGridEx
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Category rows are the unbound ones; a null row or null properties count as not a
		/// category.
		/// </summary>
		private bool IsCategoryRow(BaseRow row_) {
			if (row_ == null || row_.Properties == null) {
				return false;
			}
			return !row_.Properties.Bindable;
		}


		private void RepositoryItem_Validating(object sender_, CancelEventArgs evArgs_) {
			ValidateEditedValue(evArgs_);
		}

		/// <summary>
		/// Check boxes, combo boxes, not-editable editors, popup containers and text editors all
		/// lead to HandleLeave, which posts only when the active editor is a TextEdit; other
		/// senders are ignored.
		/// </summary>
		private void RepositoryItem_Leave(object sender_, EventArgs evArgs_) {
			if (sender_ == null) {
				return;
			}

			// Check Checkbox repos
			if (sender_ is DevExpress.XtraEditors.CheckEdit || sender_ is DevExpress.XtraEditors.ComboBoxEdit) {
				HandleLeave();
			} else if (sender_ is IEditorValueNotEditable) {
				HandleLeave();
			} else {
				DevExpress.XtraEditors.PopupContainerEdit popupEditor = sender_ as DevExpress.XtraEditors.PopupContainerEdit;
				if (popupEditor != null) {
					HandleLeave();
				} else {
					DevExpress.XtraEditors.TextEdit textEditor = sender_ as DevExpress.XtraEditors.TextEdit;
					if (textEditor != null) {
						HandleLeave();
					}
				}
			}
		}

		private void HandleLeave() {
			DevExpress.XtraEditors.TextEdit textEditor = ActiveEditor as DevExpress.XtraEditors.TextEdit;
			if (textEditor != null) {
				PostEditor();
			}
		}

		/// <summary>
		/// Moves root category rows into the order in which categories first appear among the
		/// object's properties, read from its TypeConverter or, when that returns null, from its
		/// browsable properties. Runs only while root categories are shown; propsObj_ is only
		/// checked for null.
		/// </summary>
		private void ReSortCategories(object propsObj_) {
			// Реализуем сортировку Категорий в том порядке, как задано для всего объекта, а не гридом: таким как объявлены свойства
			object dataObject = this.SelectedObject;
			if (dataObject == null || propsObj_ == null) {
				return;
			}
			if (this.OptionsView == null || !this.OptionsView.ShowRootCategories) {
				return;
			}

			TypeConverter typeConv = TypeDescriptor.GetConverter(dataObject);
			PropertyDescriptorCollection props = typeConv.GetProperties(dataObject)
												 ?? TypeDescriptor.GetProperties(dataObject, new System.Attribute[] { new BrowsableAttribute(true) });
			// Get list of current categories
			List<string> catList = new List<string>();
			foreach (PropertyDescriptor pd in props) {
				if (!String.IsNullOrEmpty(pd.Category)) {
					if (!catList.Contains(pd.Category)) {
						catList.Add(pd.Category);
					}
				}
			}
			// Get list of index for each category
			for (int iCat = 0; iCat < catList.Count; iCat++) {
				BaseRow catRow = null;
				for(int iRow = 0; iRow < this.Rows.Count; iRow ++) {
					// Check row
					if(iRow != iCat) {
						// Check caption
						if(Rows[iRow].Properties.Caption == catList[iCat]) {
							catRow = Rows[iRow];
							break;
						}
					}
				}
				if(catRow != null) {
					MoveRow(catRow, Rows[iCat], true);
				}
			}
		}

		/// <summary>
		/// Opens the editor for the focused row, drops its popup if it is closed and marks the key
		/// handled so the grid does not process it again, then hands the editor to
		/// ShowUiPopupEditor.
		/// </summary>
		private void ShowPopupEditor(object sender_,KeyEventArgs evArgs_) {
			ClearErrorState();
			ShowEditor();
			DevExpress.XtraEditors.BaseEdit activeEditor = ActiveEditor;
			var popupEdit = activeEditor as DevExpress.XtraEditors.PopupBaseEdit;
			if(popupEdit != null) {
				if(!popupEdit.IsPopupOpen) {
					popupEdit.ShowPopup();
					evArgs_.Handled = true;
				}
				ShowUiPopupEditor(popupEdit);
			}
		}

		/// <summary>
		/// Affects only popup container editors: the button at ActionButtonIndex is clicked
		/// programmatically.
		/// </summary>
		private void ShowUiPopupEditor(PopupBaseEdit popupEdit_) {
			if(popupEdit_ == null)
				return;

			PopupContainerEdit containerEdit = popupEdit_ as DevExpress.XtraEditors.PopupContainerEdit;
			if(containerEdit == null)
				return;
			// Get editor button
			EditorButton editorButton = containerEdit.Properties.Buttons[containerEdit.Properties.ActionButtonIndex];
			containerEdit.PerformClick(editorButton);
		}

		/// <summary>
		/// Checks the focused row's edited value only for properties whose value carries
		/// ValueCheckerAttribute. The value goes to the property converter's IsValid; only an
		/// exception counts as invalid, and then the data item is marked erroneous with the
		/// exception message, the cancel flag is set and the editor shows the message. Without an
		/// exception the error state is cleared.
		/// </summary>
		private void ValidateEditedValue(CancelEventArgs evArgs_) {

			// A validation that is already cancelled is not checked again.
			if (evArgs_ != null && evArgs_.Cancel) {
				return;
			}

			BaseRow row = this.FocusedRow;
			if (IsCategoryRow(row)) {
				return;
			}

			string rowFieldName = row.Properties.FieldName;

			DevExpress.XtraVerticalGrid.Data.DescriptorContext context = DataModeHelper.GetDescriptorContext(rowFieldName);
			System.ComponentModel.PropertyDescriptor pd = context.PropertyDescriptor;
			if (pd == null) {
				return;
			}
			object o = pd.GetValue(context.Instance);
			if (o == null) {
				return;
			}

			var attrValChk = Data.TypeConverterHelper.GetValueCheckerAttribute(o);
			if (attrValChk == null) {
				// Other rows should go here
				return;
			}

			if (ActiveEditor == null) {
				return;
			}

			try {
				if (pd.Converter != null) {
					pd.Converter.IsValid(context, ActiveEditor.EditValue);
				}

				ClearErrorState();

			} catch (System.Exception err) {
				Taldetec.Api.Data.DataItems.DataItem di = o as Data.DataItems.DataItem;
				if(di != null) {
					di.MarkErroneous(err.Message);
				}

				if(evArgs_ != null) {
					evArgs_.Cancel = true;
				}

				if (ActiveEditor != null) {
					ActiveEditor.ErrorText = err.Message;
				}
				// Unlike UpdateEditViewInfoData, this sets the flag without scrolling, so an error
				// row found later while drawing will not be scrolled to.
				if (!_firstErrFound) {
					_firstErrFound = true;
				}
			}

		}

		/// <summary>
		/// Pressing any popup button clears the current error.
		/// </summary>
		private void PopupEditButtonPressed(object sender_, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs evArgs_) {
			ClearErrorState();
		}


		#endregion
	}
}
