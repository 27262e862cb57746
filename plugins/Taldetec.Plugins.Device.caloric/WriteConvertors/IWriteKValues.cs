/*
 * Declares the operations that write K values, which are passed as integers whose parameter names
 * mark them as BCD.
 */
namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    public interface IWriteKValues
    {
        /// <summary>
        /// The two K-value parameters appear in opposite orders in WriteKchfValue and WriteKcValue,
        /// so callers must match each method's own order.
        /// </summary>
        void WriteKchfValue(int kchfBCDValue_, int kcBCDValue_);
        void WriteKcValue(int kcBcdValue_, int kchfBcdValue_);
        /// <summary>
        /// The Kq write also takes the dual-sensor flag alongside the value.
        /// </summary>
        void WriteKqValue(int kqBcdValue_, bool isDualSensor_);
    }
}
