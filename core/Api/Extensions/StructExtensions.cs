namespace Taldetec.Api.Extensions
{
    /// <summary>
    /// Struct extensions
    /// </summary>
    public static class StructExtensions
    {
        /// <summary>
        /// Generic test on default value.
        /// </summary>
        public static bool IsDefault<TStruct>(this TStruct val_) where TStruct : struct
        {
            // Uses the struct's Equals, so an overridden Equals decides what counts as default.
            bool result = val_.Equals(default(TStruct));
            return result;
        }
    }
}
