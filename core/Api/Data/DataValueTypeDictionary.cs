namespace Taldetec.Api.Data
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Settings store handed between a settings owner and its updater (ISettingsUpdater): a
    /// value dictionary whose values keep the type they were stored with.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class DataValueTypeDictionary : DataValueDictionary
    {
        #region methods

        protected DataValueTypeDictionary()
        {
        }

        protected DataValueTypeDictionary(SerializationInfo info_, StreamingContext ctx_)
            : base(info_, ctx_)
        {
        }

        #endregion
    }
}
