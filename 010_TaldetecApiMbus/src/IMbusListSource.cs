using System.Collections.Generic;

namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// An M-Bus value that may hold sub values.
    /// </summary>
    public interface IMbusListSource
    {
        bool IsDataContainer { get; }

        IEnumerable<MbusValue> GetList();
    }
}
