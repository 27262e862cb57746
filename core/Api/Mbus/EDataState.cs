namespace Taldetec.Api.Mbus
{
    using System;

    /// <summary>
    /// Flags of an item's data: Reading and Writing are set when a read or write has finished,
    /// WrongStructure when the content was found invalid.
    /// </summary>
    [Flags]
    public enum EDataState : byte
    {
        Reading = 0x01,
        Writing = 0x02,
        WrongStructure = 0x04,
    }
}
