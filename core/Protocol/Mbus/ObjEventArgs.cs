namespace Taldetec.Protocol.Mbus
{
    using System;

    /// <summary>
    /// A command and the object that goes with it (the frame sent, or null when none was).
    /// </summary>
    public class ObjEventArgs : EventArgs
    {
        public Enum Command { get; private set; }

        public object Data { get; private set; }

        public ObjEventArgs(Enum command_, object data_)
        {
            Command = command_;
            Data = data_;
        }
    }
}
