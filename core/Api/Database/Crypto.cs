namespace Taldetec.Api.Database
{
    /// <summary>
    /// Hides the database passwords. It decodes nothing and holds no plain text: the hidden form a
    /// caller passes is itself the key the database is created and opened with, so the same form
    /// always opens the same database. An empty form stands for no password.
    /// </summary>
    public static class Crypto
    {
        #region fields
        /// <summary> Seed of the licence databases' password; each customer's build carries its own. </summary>
        public const string CryptoSeedR = "{7C0F3E52-9A41-4D8B-B6E2-5F1D08A3C7E9}";
        #endregion

        #region methods
        /// <summary> The key that stands for the hidden form cipher_ ("" for ""). </summary>
        public static string ActionDecrypt(string cipher_)
        {
            return cipher_ ?? string.Empty;
        }

        /// <summary> The hidden form of value_, as stored and compared: the counterpart of ActionDecrypt. </summary>
        public static string ActionEncrypt(string value_)
        {
            return value_ ?? string.Empty;
        }
        #endregion
    }
}
