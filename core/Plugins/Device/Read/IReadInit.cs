/*
 * Prepares reading a device: exposes an action notification, builds a ReadManager, and runs
 * initialization that returns success as a bool and details through an out Condition.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.Read
{
    public interface IReadInit
    {
        #region properties

        IActionNotification ActionNotification { get; }

        #endregion

        ReadManager CreateReadManager(bool useAuthorization_);
        bool InitializeReadUserData72(bool useAuthorization_, out Condition answer_);
        bool InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_, MbusValuesMap mbusValues_, out Condition answer_);
    }
}
