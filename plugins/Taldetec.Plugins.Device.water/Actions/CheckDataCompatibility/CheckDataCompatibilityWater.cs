/*
 * Runs a data-compatibility check for water devices. The base class receives the read and
 * comparison data sets, the water checker replaces the default one, and the background work
 * routine starts the check with password comparison switched off.
 */
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.water.Actions.CheckDataCompatibility.Checkers;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Presentation;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.water.Actions.CheckDataCompatibility
{
    public class CheckDataCompatibilityWater : CheckDataCompatibilityBase
    {
        public CheckDataCompatibilityWater(DataItemsSet readData_, DataItemsSet compareWithData_, bool doCheckForSingleConfig_, IActionNotification actionNotification_)
            : base(readData_, compareWithData_, doCheckForSingleConfig_, actionNotification_)
        {
            // This is assigned after the base constructor has run, so any checker the base set up
            // is replaced by the water variant for every later check.
            _dataItemCheckerImplementation = new DataItemCheckerImplementationWater();
            
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            base.Check(ECheckFlags.DoNotCheckPasswords);
        }

        public override AlbatrosId CreateAlbatrosId(ulong albatrosIdValue_)
        {
            return new AlbatrosIdWater(albatrosIdValue_);
        }

    }
}
