namespace Taldetec.Plugins.Device.heat.Memory
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// The words Heat5ComMemoryAllocationFix gives its data field types, as M-Bus data field types
    /// (see Heat5BasicDataFieldType; here BCD is the 2 byte BCD of the ud16 variables and NUMERIC
    /// the 1 byte BCD of the ud8 ones).
    /// </summary>
    public static class Heat5ComDataFieldType
    {
        #region fields

        public const EDataFieldType BINARY = EDataFieldType.Integer8u;
        public const EDataFieldType NUMERIC = EDataFieldType.Bcd2;
        public const EDataFieldType INT32TE = EDataFieldType.Integer8;
        public const EDataFieldType SIMPLEREGISTER = EDataFieldType.Integer16u;
        public const EDataFieldType BCD = EDataFieldType.Bcd4;
        public const EDataFieldType INT16BE = EDataFieldType.Integer16;
        public const EDataFieldType OCTETSTRING = EDataFieldType.Integer32u;
        public const EDataFieldType INT32BE = EDataFieldType.Bcd8;
        public const EDataFieldType LVAR = EDataFieldType.Integer32;
        public const EDataFieldType VARIABLEINTEGER = EDataFieldType.Integer24u;
        public const EDataFieldType SEVENBYTES = EDataFieldType.Integer48u;
        public const EDataFieldType DOUBLE = EDataFieldType.BytesSequence;

        #endregion
    }
}
