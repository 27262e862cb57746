namespace Taldetec.Plugins.Device.heat.Memory
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// The words Heat5USMemoryAllocationFix gives its data field types, as M-Bus data field types
    /// (see Heat5BasicDataFieldType).
    /// </summary>
    public static class Heat5USDataFieldType
    {
        #region fields

        public const EDataFieldType L = EDataFieldType.Integer8u;
        public const EDataFieldType B = EDataFieldType.Integer16u;
        public const EDataFieldType CP16 = EDataFieldType.Integer16u;
        public const EDataFieldType C = EDataFieldType.Bcd4;
        public const EDataFieldType H = EDataFieldType.Bcd8;
        public const EDataFieldType Heat5USAutorisation = EDataFieldType.Integer32u;
        public const EDataFieldType F = EDataFieldType.Integer24u;
        public const EDataFieldType VString = EDataFieldType.BytesSequence;

        #endregion
    }
}
