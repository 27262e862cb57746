namespace Taldetec.Api.Data
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Key-value store of plain values (integer, double, string) under names, e.g. the settings
    /// of a plugin; keys are not case-sensitive (see DataDictionary).
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class DataValueDictionary : DataDictionary
    {
        #region methods

        protected DataValueDictionary()
        {
        }

        protected DataValueDictionary(SerializationInfo info_, StreamingContext ctx_)
            : base(info_, ctx_)
        {
        }

        #endregion
    }
}
