namespace Taldetec.Api.Exception.BusinessObjects
{
    using System;

    /// <summary>
    /// Checks the values given to the business objects before they are stored.
    /// </summary>
    public static class TypeChecker
    {
        #region methods

        /// <summary>
        /// Throws ArgumentOutOfRangeException if the length of <paramref name="value_"/> (0 for
        /// null) is below <paramref name="minLength_"/> or above <paramref name="maxLength_"/>.
        /// </summary>
        /// <param name="name_">Name of the checked value, used in the message.</param>
        public static void TextLength(string name_, string value_, int minLength_, int maxLength_)
        {
            int length = value_ == null ? 0 : value_.Length;
            if (length < minLength_ || length > maxLength_)
            {
                string msg = string.Format("{0} must be {1} to {2} characters long, but has {3}.", name_, minLength_, maxLength_, length);
                throw new ArgumentOutOfRangeException(name_, value_, msg);
            }
        }

        #endregion
    }
}
