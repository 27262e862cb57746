/*
 * Defines the fixed storage numbers the XML export gives to datapoints, and the base number used
 * for the statistic datapoints.
 */
using Taldetec.Api.Common;
using Taldetec.Api.Data.Device;

namespace Taldetec.Plugins.Export.Xml
{
    internal class Enums
    {
        #region Enums

        internal enum StorageNumbers
        {
            ActualValue = 0,
            CutOffValue = 1,
            /// <summary>
            /// Start value for incrementing statistic numbers
            /// </summary>
            FirstStatisticValue = 8,
        }

        #endregion
    }
}
