namespace Taldetec.Api.Data
{
    /// <summary>
    /// Kinds of data a DataReadyEventArgs carries (its DataId). The data item sets use the ids
    /// I, R, W and Wp of DataItems.EDataType.
    /// </summary>
    public static class EDataType
    {
        /// <summary>
        /// Raw bytes, e.g. read from or written to the port.
        /// </summary>
        public const int ByteArray = 1;

        /// <summary>
        /// Any object, e.g. a received M-Bus frame.
        /// </summary>
        public const int Object = 2;

        /// <summary>
        /// Text, e.g. settings as XML.
        /// </summary>
        public const int String = 3;

        /// <summary>
        /// The negotiated transaction model of a device connection: the identification set
        /// (DataItemsSetIdentEventArgs) the connection reads.
        /// </summary>
        public const int NegotiatedTransactionModel = (int)DataItems.EDataType.I;

        /// <summary>
        /// The device settings as a data item set (DataItemsSetWEventArgs).
        /// </summary>
        public const int DataItemDeviceSettings = (int)DataItems.EDataType.W;

        /// <summary>
        /// The written device settings as a data item set (DataItemsSetWpEventArgs).
        /// </summary>
        public const int DataItemDeviceSettingsWritten = (int)DataItems.EDataType.Wp;
    }
}
