namespace Taldetec.Api.Mbus.Exception
{
    /// <summary>
    /// Thrown when the records read do not fill the declared data size exactly; carries the byte
    /// count actually read.
    /// </summary>
    public class MbusWrongDataSize : System.Exception
    {
        public int ReadSize { get; private set; }

        public MbusWrongDataSize(int readSize_)
            : base(string.Format("M-Bus data: {0} bytes read, not the declared size", readSize_))
        {
            ReadSize = readSize_;
        }
    }
}
