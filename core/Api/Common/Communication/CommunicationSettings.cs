using System;
using Taldetec.Api.Data;

namespace Taldetec.Api.Common.Communication
{
    /// <summary>
    /// Key/value settings of one kind of communication link (port name, baud rate, ...). The keys
    /// are not case-sensitive (see <see cref="DataDictionary"/>); each derived class tells the kind
    /// of link it describes.
    /// </summary>
    [Serializable]
    public abstract class CommunicationSettings : DataDictionary
    {
        #region properties

        /// <summary>
        /// The kind of link these settings describe; ComManager keeps one settings object per kind.
        /// </summary>
        public abstract CommunicationType.EType CommunicationType
        {
            get;
        }

        #endregion properties
    }
}
