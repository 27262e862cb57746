using System;
using System.ComponentModel;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Controls.Editors;
using Taldetec.Presentation.Pattern.DataPoints;

namespace Taldetec.Presentation.Common.Pattern.DataPoints
{
    /// <summary>
    /// Data point that shows one data item of the device data in a label editor: the item of its
    /// channel is looked up whenever the collection or the channel changes, and its value, unit,
    /// state and title go to the editor.
    /// </summary>
    internal abstract class UdfEditorDataPoint : BaseDataPoint, IUdfEditorDataPoint
    {
        #region fields

        private string _title = string.Empty;
        private string _value = string.Empty;
        private string _unit = string.Empty;
        private EditorState _status = EditorState.None;
        private DeviceDataItemsSet _udfCollection;

        #endregion

        public event EventHandler<EventArgs> ValueChanged;

        #region properties

        public IBaseLabelEditor Editor { get; private set; }
        public EDataItem UdfDataItemId { get; private set; }

        /// <summary>
        /// The container the item lies in; 0 (or NONE) when the item is looked up by its id alone.
        /// </summary>
        public EDataItem UdfContainerId { get; private set; }
        public int UdfChannel { get; private set; }

        /// <summary>
        /// The data item shown, or null when the collection has none for the channel.
        /// </summary>
        public DataItemValueBase UdfObject { get; private set; }

        /// <summary>
        /// The raw integer value of the item; -1 when it has none.
        /// </summary>
        public int Native { get; private set; }

        /// <summary>
        /// The caption of the editor; empty takes the translated name of the data item.
        /// </summary>
        public string TranslatedText { get; set; }

        public DeviceDataItemsSet UdfCollection
        {
            get { return _udfCollection; }
            set
            {
                _udfCollection = value;
                Update();
            }
        }

        public override string Title
        {
            get { return _title; }
            set
            {
                _title = value ?? string.Empty;
                if (Editor != null)
                    Editor.Title.Text = _title;
            }
        }

        public override string Value
        {
            get { return _value; }
            set
            {
                string newValue = value ?? string.Empty;
                bool changed = (newValue != _value);
                _value = newValue;
                ShowValue();
                if (changed)
                {
                    var handler = ValueChanged;
                    if (handler != null) handler(this, EventArgs.Empty);
                }
            }
        }

        public override string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value ?? string.Empty;
                ShowValue();
            }
        }

        public override EditorState Status
        {
            get { return _status; }
            set
            {
                _status = value;
                if (Editor != null)
                    Editor.Status = value;
            }
        }

        #endregion

        #region methods

        protected UdfEditorDataPoint(EDataItem dataItemId_, IBaseLabelEditor editor_)
            : this(default(EDataItem), dataItemId_, editor_)
        {
        }

        protected UdfEditorDataPoint(EDataItem containerId_, EDataItem dataItemId_, IBaseLabelEditor editor_)
        {
            UdfContainerId = containerId_;
            UdfDataItemId = dataItemId_;
            Editor = editor_;
            Native = -1;
            TranslatedText = string.Empty;
        }

        public virtual void SetChannel(int channelId_)
        {
            UdfChannel = channelId_;
            Update();
        }

        public void Clear()
        {
            Value = string.Empty;
            Unit = string.Empty;
            Status = EditorState.None;
            Native = -1;
        }

        /// <summary>
        /// Looks the item of the channel up again and shows it.
        /// </summary>
        public void Update()
        {
            UdfObject = FindUdfObject();
            Refresh();
        }

        public void UpdateTitle()
        {
            RefreshTitle();
        }

        /// <summary>
        /// Shows the item: its value, unit and state, with the caption; without an item the
        /// editor is cleared and only the caption stays.
        /// </summary>
        protected virtual void Refresh()
        {
            if (UdfObject == null)
            {
                Clear();
                RefreshTitle();
                return;
            }

            Status = GetUdfState(UdfObject);
            Native = GetUdfNativeValue(UdfObject);
            Unit = GetUdfUnit(UdfObject);
            Value = GetUdfValue(UdfObject);
            Title = string.IsNullOrEmpty(TranslatedText) ? GetUdfTitle(UdfObject) : TranslatedText;
        }

        protected virtual void RefreshTitle()
        {
            if (Editor != null)
                Editor.Title.Text = TranslatedText ?? string.Empty;
        }

        protected string GetUdfValue(DataItemValueBase item_)
        {
            if (item_ == null)
                return string.Empty;

            if (item_.Valid == false)
                return item_.GetInvalidValueRepresentation();

            if (item_.Undefined)
                return item_.GetUndefinedValueRepresentation();

            try
            {
                var converter = TypeDescriptor.GetConverter(item_);
                return string.Format("{0}", converter.ConvertTo(item_, typeof(string)));
            }
            catch (System.Exception)
            {
                return item_.GetInvalidValueRepresentation();
            }
        }

        protected string GetUdfUnit(DataItemValueBase item_)
        {
            if (item_ == null || item_.Valid == false || item_.Undefined)
                return string.Empty;

            string unit = item_.GetMeasureUnitInCorrectForm();
            return (unit == null) ? string.Empty : unit.Trim();
        }

        protected string GetUdfTitle(DataItemValueBase item_)
        {
            return (item_ == null) ? string.Empty : (item_.TranslatedName ?? string.Empty);
        }

        private static EditorState GetUdfState(DataItemValueBase item_)
        {
            if (item_.Valid == false)
                return EditorState.Error;

            return item_.Undefined ? EditorState.Unexpected : EditorState.Expected;
        }

        private static int GetUdfNativeValue(DataItemValueBase item_)
        {
            var integerItem = item_ as DataItemInteger;
            return (integerItem != null && integerItem.Valid) ? integerItem.ItemValue : -1;
        }

        /// <summary>
        /// Looks an item up in the collection: by container and item id when a container is given
        /// (container 0 or NONE looks by item id alone), for the channel (-1: the device itself).
        /// Gives null without a collection or when the lookup fails.
        /// </summary>
        protected DataItemValueBase GetUdfObject(EDataItem containerId_, EDataItem dataItemId_, int channelNumber_ = -1)
        {
            if (Convert.ToInt32(containerId_) == 0 || containerId_ == EDataItem.NONE)
                return GetUdfObject(dataItemId_, channelNumber_);

            if (_udfCollection == null || _udfCollection.Count <= 0)
                return null;

            try
            {
                return _udfCollection.Find(containerId_, dataItemId_, channelNumber_) as DataItemValueBase;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        protected DataItemValueBase GetUdfObject(EDataItem dataItemId_, int channelNumber_ = -1)
        {
            if (_udfCollection == null || _udfCollection.Count <= 0)
                return null;

            try
            {
                return _udfCollection.Find(dataItemId_, channelNumber_) as DataItemValueBase;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private DataItemValueBase FindUdfObject()
        {
            var item = GetUdfObject(UdfContainerId, UdfDataItemId, UdfChannel);
            // An item the channel does not have is taken from the device itself.
            if (item == null && UdfChannel > 0)
                item = GetUdfObject(UdfContainerId, UdfDataItemId, -1);
            return item;
        }

        /// <summary>
        /// The editor shows the value followed by its unit.
        /// </summary>
        private void ShowValue()
        {
            var labelEditor = Editor as ICommonLabelEditor;
            if (labelEditor == null)
                return;

            labelEditor.Value = string.IsNullOrEmpty(_unit) || string.IsNullOrEmpty(_value)
                ? _value
                : string.Format("{0} {1}", _value, _unit);
        }

        #endregion
    }
}
