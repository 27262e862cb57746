/*
 * Pairs a value with a validity flag; the parameterless constructor runs Clear, leaving default(T)
 * and false.
 */
namespace Taldetec.Api.Data
{
    public class ValidValue<T>
    {
        public ValidValue(T value, bool valid)
        {
            Value = value;
            Valid = valid;
        }

        public ValidValue()
        {
            Clear();
        }

        public void Clear()
        {
            Value = default(T);
            Valid = false;
        }

        public T Value { get; set; }

        public bool Valid { get; set; }
    }
}
