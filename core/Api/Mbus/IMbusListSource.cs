namespace Taldetec.Api.Mbus
{
    using System.Collections.Generic;

    /// <summary>
    /// An M-Bus value that may hold sub values.
    /// </summary>
    public interface IMbusListSource
    {
        bool IsDataContainer { get; }

        IEnumerable<MbusValue> GetList();
    }
}
