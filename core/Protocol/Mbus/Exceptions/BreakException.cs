namespace Taldetec.Protocol.Mbus.Exceptions
{
    /// <summary>
    /// Exception used to break out of a running state machine.
    /// </summary>
    public class BreakException : System.Exception
    {
        /// <summary>
        ///Constructor 
        /// </summary>
        public BreakException()
            : base("Break")
        {
            
        }
    }
}
