using System.ComponentModel;
using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.water.Data
{
    /// <summary>
    /// Converter of the water meter's display loop (one timeout byte per display): stored and shown
    /// as hex bytes like any byte array, but with no list of standard values, so the grid opens
    /// the display loop editor instead.
    /// </summary>
    public class DisplayLoopConverter : ByteArrayConverter
    {
        #region methods

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context_)
        {
            return false;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context_)
        {
            return false;
        }

        #endregion
    }
}
