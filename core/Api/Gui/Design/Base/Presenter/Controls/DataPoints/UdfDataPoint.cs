/*
 * Binds a data point to one item in a device data set, found by container id, item id and channel.
 * It turns that item into title, value, unit, editor state and an integer native value. Assigning
 * UdfCollection or calling SetChannel looks the item up and stores it in UdfObject, whose setter
 * raises DataChanging, calls the overridable OnRefreshData and raises DataChanged, in that order.
 * Lookup errors are logged and treated as a missing item, which refreshes every field to empty.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints
{
    public abstract class UdfDataPoint : BaseDataPoint, IUdfDataPoint
    {
        public event EventHandler<EventArgs> DataChanging;
        public event EventHandler<EventArgs> DataChanged;
        /// <summary>
        /// Raised only through InvokeSerialNumChanged, with the current channel added to the event
        /// arguments.
        /// </summary>
        public event EventHandler<SerialNumberChangedEventArgs> SerialNumChanged;

        public EDataItem UdfDataItemId { get; set; }
        public EDataItem UdfContainerId { get; private set; }
        private DataItemValueBase _udfObject;
        /// <summary>
        /// The setter runs on every assignment, even of the same object or of null, so each
        /// assignment causes a full refresh and raises both events.
        /// </summary>
        public DataItemValueBase UdfObject
        {
            get
            {
                return _udfObject;
            }
            private set
            {
                _udfObject = value;
                // An invalid item clears any unit before the events, so DataChanging listeners do
                // not see an old unit beside an invalid value.
                if (value != null && value.Valid == false)
                {
                    if (string.IsNullOrEmpty(Unit) == false)
                    {
                        //
                        // Clear Unit if the value is old.
                        //
                        Unit = string.Empty;
                    }
                }

                InvokeDataChanging();
                //
                // Call OnRefreshData by derived class.
                //
                OnRefreshData();
                InvokeDataChanged();
            }
        }

        private DeviceDataItemsSet _udfCollection;
        public DeviceDataItemsSet UdfCollection
        {
            protected get { return _udfCollection; }
            // Setting the collection looks the item up again for the current channel. If nothing
            // matches, it retries without a channel, and a hit there resets a positive channel to
            // 0. Example: with channel 2 and only a channel-less item stored, the point gets that
            // item and UdfChannel becomes 0.
            set
            {
                _udfCollection = value;

                var obj = GetUdfObject(UdfContainerId, UdfDataItemId, UdfChannel);

                if (obj == null && UdfChannel >= 0)
                {
                    obj = GetUdfObject(UdfContainerId, UdfDataItemId);
                    if (obj != null && UdfChannel > 0)
                    {
                        UdfChannel = 0;
                    }
                }

                UdfObject = obj;
            }
        }
        /// <summary>
        /// Starts at 0 and changes only through SetChannel or the fallback in the UdfCollection
        /// setter.
        /// </summary>
        public int UdfChannel { get; private set; }
        /// <summary>
        /// Holds the item's integer value when the item is a DataItemInteger, and -1 otherwise; it
        /// is set on each refresh.
        /// </summary>
        public int Native { get; private set; }

        /// <summary>
        /// Passes default(EDataItem) as the container, so lookups take the container-less path when
        /// that value converts to 0.
        /// </summary>
        protected UdfDataPoint(EDataItem dataItemId_) : this(default(EDataItem), dataItemId_)
        {
        }

        private readonly Logging.ILogger _log = Logging.LoggerFactory.Inst.GetLogger(typeof(UdfDataPoint));
        protected UdfDataPoint(EDataItem containerId_, EDataItem dataItemId_)
        {
            InitInstance(containerId_, dataItemId_);
        }

        private void InitInstance(EDataItem containerId_, EDataItem dataItemId_)
        {
            UdfContainerId = containerId_;
            UdfDataItemId = dataItemId_;
        }

        public virtual void UpdateTitle()
        {
        }

        /// <summary>
        /// A container id of 0 routes to the item-only lookup with the same channel. A null or
        /// empty collection returns null, and so does an item that is not a DataItemValueBase. Any
        /// exception from Find is logged and also returns null.
        /// </summary>
        protected DataItemValueBase GetUdfObject(EDataItem containerId_, EDataItem dataItemId_, int channelNumber_ = -1)
        {
            if (containerId_.ToInt32() == 0)
            {
                //
                // Chid does not have ContainerID.
                //
                return GetUdfObject(dataItemId_, channelNumber_);
            }

            if (UdfCollection != null && UdfCollection.Count > 0)
            {
                DataItemValueBase obj;
                try
                {
                    obj = UdfCollection.Find(containerId_, dataItemId_, channelNumber_) as DataItemValueBase;
                }
                catch (System.Exception e)
                {
                    _log.Error(e);
                    obj = null;
                }
                return obj;
            }

            return null;
        }

        protected DataItemValueBase GetUdfObject(EDataItem udfId_, int channelNumber_ = -1)
        {
            if (UdfCollection != null && UdfCollection.Count > 0)
            {
                DataItemValueBase obj;
                try
                {
                    obj = UdfCollection.Find(udfId_, channelNumber_) as DataItemValueBase;
                }
                catch (System.Exception e)
                {
                    _log.Error(e);
                    obj = null;
                }
                return obj;
            }

            return null;
        }

        /// <summary>
        /// The checks run in order. An invalid item gives its invalid text even when it is also
        /// undefined, and an undefined item gives its undefined text. Otherwise the item's
        /// TypeDescriptor converter makes the string, and a converter failure falls back to the
        /// invalid text. A null item gives an empty string.
        /// </summary>
        protected string GetUdfValue(DataItemValueBase item_)
        {
            if (item_ == null)
                return string.Empty;

            string result;

            if (item_.Valid == false)
            {
                //
                // Unexpected
                //
                result = item_.GetInvalidValueRepresentation();
            }
            else if (item_.Undefined)
            {
                //
                // Unexpected
                //
                result = item_.GetUndefinedValueRepresentation();
            }
            else
            {
                try
                {
                    var converter = System.ComponentModel.TypeDescriptor.GetConverter(item_);
                    var v = converter.ConvertTo(item_, typeof(string));
                    result = $"{v}";
                }
                catch
                {
                    result = item_.GetInvalidValueRepresentation();
                }
            }
            return result;
        }

        /// <summary>
        /// Only a valid, defined item has a unit. A null unit, or one equal to "H.C.A.", becomes
        /// empty, and any other unit is trimmed.
        /// </summary>
        protected string GetUdfUnit(DataItemValueBase item_)
        {
            if (item_ == null || item_.Valid == false || item_.Undefined)
                return string.Empty;

            string unit = item_.GetMeasureUnitInCorrectForm();
            if (unit == null)
            {
                unit = string.Empty;
            }
            else if (unit.Equals("H.C.A."))
            {
                unit = string.Empty;
            }
            else
            {
                unit = unit.Trim();
            }
            return unit;
        }

        protected EditorStateValues GetUdfState(DataItemValueBase item_)
        {
            if (item_ == null)
                return EditorStateValues.None;

            EditorStateValues state;

            if (item_.Valid == false)
                state = EditorStateValues.UnexpectedError;
            else if (item_.Undefined)
                state = EditorStateValues.Unexpected;
            else
                state = EditorStateValues.Expected;
            return state;
        }

        private string GetUdfTitle(DataItemValueBase item_)
        {
            string title = string.Empty;
            if (item_ != null)
            {
                title = item_.TranslatedName ?? string.Empty;
            }
            return title;
        }

        /// <summary>
        /// Uses the same precedence as GetUdfValue, but a valid item's text comes from
        /// ValueAsString instead of a type converter, and a null ValueAsString becomes empty.
        /// </summary>
        protected string GetUdfValueAsString(DataItemValueBase item_)
        {
            if (item_ == null)
                return string.Empty;

            string text;

            if (item_.Valid == false)
            {
                text = item_.GetInvalidValueRepresentation();
            }
            else if (item_.Undefined)
            {
                text = item_.GetUndefinedValueRepresentation();
            }
            else
            {
                text = item_.ValueAsString ?? string.Empty;
            }
            return text;
        }

        /// <summary>
        /// Returns -1 when the item is missing or is not a DataItemInteger. With no channel given,
        /// the lookup uses the default channel argument of -1.
        /// </summary>
        protected int GetUdfNativeValue(EDataItem udfId_)
        {
            var valueNative = -1;
            var udf = GetUdfObject(udfId_);
            if (udf is DataItemInteger valueNativeUdf)
            {
                valueNative = valueNativeUdf.ItemValue;
            }
            return valueNative;
        }

        protected int GetUdfNativeValue(EDataItem containerId_, EDataItem udfId_)
        {
            var valueNative = -1;
            var udf = GetUdfObject(containerId_, udfId_);
            if (udf is DataItemInteger valueNativeUdf)
            {
                valueNative = valueNativeUdf.ItemValue;
            }
            return valueNative;
        }

        private int GetUdfNativeValue(DataItemValueBase item_)
        {
            var valueNative = -1;
            if (item_ != null)
            {
                if (item_ is DataItemInteger valueNativeUdf)
                {
                    valueNative = valueNativeUdf.ItemValue;
                }
            }
            return valueNative;
        }

        private void InvokeDataChanging()
        {
            DataChanging?.Invoke(this, new EventArgs());
        }

        private void InvokeDataChanged()
        {
            DataChanged?.Invoke(this, new EventArgs());
        }

        public void InvokeSerialNumChanged(int serialNumber_, string serialNumberText_)
        {
            SerialNumChanged?.Invoke(this, new SerialNumberChangedEventArgs(UdfChannel, serialNumber_, serialNumberText_));
        }

        /// <summary>
        /// Also runs from Update, and twice from SetChannelSerialNumber. Overrides call the base
        /// first so the fields are filled before they act.
        /// </summary>
        protected virtual void OnRefreshData()
        {
            if (UdfObject == null)
            {
                if (UdfChannel > 0)
                {
                    GetUdfObject(UdfContainerId, UdfDataItemId, UdfChannel);
                }
                else
                {
                    GetUdfObject(UdfDataItemId);
                }
            }

            // Value is assigned before Unit, so a derived Value setter that formats with Unit sees
            // the unit that was set before this refresh. Reordering these lines changes what such
            // a setter shows.
            if (UdfObject != null)
            {
                Title = GetUdfTitle(UdfObject);
                Status = GetUdfState(UdfObject);
                Value = GetUdfValue(UdfObject);
                Native = GetUdfNativeValue(UdfObject);
                Unit = GetUdfUnit(UdfObject);
            }
            else
            {
                // With no item, every text field is emptied, the state becomes None and Native
                // becomes -1.
                Title = string.Empty;
                Unit = string.Empty;
                Status = EditorStateValues.None;
                Value = string.Empty;
                Native = GetUdfNativeValue(null);
            }
        }

        /// <summary>
        /// SetChannel already refreshes the point. For any channel other than 0, the serial number
        /// is then read from the new item and announced before a second refresh. The defaults are 0
        /// and "00000000" when there is no item. The number stays 0 for an invalid or non-integer
        /// item, while the text still comes from the item's ToString.
        /// </summary>
        public void SetChannelSerialNumber(int channelNumber_)
        {
            SetChannel(channelNumber_);
            if (channelNumber_ == 0)
                return;

            var serialNum = 0;
            var serialText = "00000000";

            if (UdfObject != null)
            {
                if (UdfObject is DataItemInteger serialObj)
                {
                    if (serialObj.Valid)
                        serialNum = serialObj.ItemValue;
                }

                if (UdfObject.Valid == false)
                {
                    //
                    // Clear Unit if the value is old.
                    //
                    if (string.IsNullOrEmpty(Unit) == false)
                    {
                        Unit = string.Empty;
                    }
                }

                serialText = UdfObject.ToString();
            }

            InvokeSerialNumChanged(serialNum, serialText);
            OnRefreshData();
        }

        /// <summary>
        /// Unlike the UdfCollection setter, this lookup has no channel-less fallback, so a channel
        /// without a matching item sets UdfObject to null and refreshes the point to empty. An
        /// invalid channel throws before any state changes.
        /// </summary>
        public void SetChannel(int channelNumber_)
        {
            if (DataItemsChannel.IsValid(channelNumber_) == false)
            {
                var message = "The channel ({0}) number must be between 0 and 3!";
                message = string.Format(message, channelNumber_);
                throw new ArgumentOutOfRangeException("channelNumber_", message);
            }

            UdfChannel = channelNumber_;
            //
            // With re-assignment, OnRefreshData() is called immediately.
            //
            UdfObject = GetUdfObject(UdfContainerId, UdfDataItemId, UdfChannel);
        }

        public void Update()
        {
            OnRefreshData();
        }

        /// <summary>
        /// Lists the channel, the container id, the item id and the item itself; a null item leaves
        /// the last part empty.
        /// </summary>
        public override string ToString()
        {
            var str = string.Format("ch={0}, cid={1}, id={2}, {3}", UdfChannel, UdfContainerId, UdfDataItemId, UdfObject);
            return str;
        }
    }
}
