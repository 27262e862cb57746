namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// Carries one enum value, e.g. the exit code of a finished action or the id of an accepted
    /// condition.
    /// </summary>
    public class EnumEventArgs : EventArgs
    {
        public Enum EnumData { get; private set; }

        public EnumEventArgs(Enum enumData_)
        {
            EnumData = enumData_;
        }

        public override string ToString()
        {
            return string.Format("{0}", EnumData);
        }
    }
}
