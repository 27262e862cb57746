/*
 * Internal data point contract adding clearing, updating and title refreshing to the base data
 * point.
 */
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces
{
    interface ICommonDataPoint : IBaseDataPoint
    {
        void Clear();
        void Update();
        void UpdateTitle();
    }
}
