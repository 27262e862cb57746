namespace Taldetec.Api.Data.DataItems
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Dependency values of a device (dependency key to value, e.g. 3 = enabled display level
    /// mask). They are stored with the device and decide which child items are created.
    /// </summary>
    [Serializable]
    public class DataItemDependencies : Dictionary<int, int>
    {
        #region methods

        public DataItemDependencies()
        {
        }

        /// <summary>
        /// Copies all entries of <paramref name="other_"/>, so the copy can change without
        /// touching the original; a set read without dependencies (null) gives an empty copy.
        /// </summary>
        public DataItemDependencies(DataItemDependencies other_)
            : base(other_ ?? new Dictionary<int, int>())
        {
        }

        protected DataItemDependencies(SerializationInfo info_, StreamingContext context_)
            : base(info_, context_)
        {
        }

        #endregion
    }
}
