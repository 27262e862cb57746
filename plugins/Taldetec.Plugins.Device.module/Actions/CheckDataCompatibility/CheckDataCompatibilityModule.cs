using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;

namespace Taldetec.Plugins.Device.module.Actions.CheckDataCompatibility
{
    /// <summary>
    /// Checks whether the parameters to write fit the module read before; the medium is not
    /// compared, as the write queue's verification ignores it too.
    /// </summary>
    public class CheckDataCompatibilityModule : CheckDataCompatibilityBase
    {
        #region methods

        public CheckDataCompatibilityModule(DataItemsSet readData_, DataItemsSet compareWithData_, bool doCheckForSingleConfig_, IActionNotification actionNotification_)
            : base(readData_, compareWithData_, doCheckForSingleConfig_, actionNotification_)
        {
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            Check(ECheckFlags.IgnoreMedium);
        }

        /// <summary>
        /// Read ids are interpreted as module ids.
        /// </summary>
        public override AlbatrosId CreateAlbatrosId(ulong albatrosIdValue_)
        {
            return new AlbatrosIdModule(albatrosIdValue_);
        }

        #endregion
    }
}
