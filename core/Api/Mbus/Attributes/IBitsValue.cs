namespace Taldetec.Api.Mbus.Attributes
{
    /// <summary>
    /// A value whose device bits map to flags of its own: Bits2Value turns the device bits into
    /// the flags, Value2Bits the flags back into device bits.
    /// </summary>
    public interface IBitsValue
    {
        int Bits2Value(int deviceBits);

        int Value2Bits(int bits);
    }
}
