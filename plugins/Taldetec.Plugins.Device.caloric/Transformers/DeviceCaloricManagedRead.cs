/*
 * Runs a managed read for caloric devices through a ReadManagerCaloric, and implements IReadInit
 * so that manager can be created and initialised from this interaction. Read builds the manager,
 * passes it the cached MbusValuesUserData72 values, then clears that cache. InitializeRead stores
 * the Albatros id and values, then runs a secondary selection.
 */
using System.Linq;

using Taldetec.Api;
using Taldetec.Api.Threading;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;

using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;

using Taldetec.Plugins.Device.caloric.Read;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;

using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Read;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    public abstract class DeviceCaloricManagedRead : DeviceCaloricInteraction, IReadInit
    {
        #region cons

        protected DeviceCaloricManagedRead(EAction actionId_, InteractionData interaction_)
            : base(actionId_, interaction_)
        {
        }
        #endregion cons
		
        #region Read

        protected Condition Read(bool useAuthorization_, bool forwardOnIncompatible_)
        {
            // The cast is needed because CreateReadManager is implemented explicitly, so it cannot
            // be reached through the class type.
            ReadManager manager= (this as IReadInit).CreateReadManager(useAuthorization_);
            Condition answerCondition= manager.Read(forwardOnIncompatible_, MbusValuesUserData72);

            // One full transformation read per target
            MbusValuesUserData72= null;
            return answerCondition;
        }
        #endregion Read

        #region IReadInit

        IActionNotification IReadInit.ActionNotification
        {
            get { return ActionNotification; }
        }
        ReadManager IReadInit.CreateReadManager(bool useAuthorization_)
        {
            // The as-cast yields null when Protocol is not an MbusProtocolAsync.
            ReadManagerCaloric reader= new ReadManagerCaloric(this, Protocol as MbusProtocolAsync);
            reader.UseAuthorization= useAuthorization_;
            // The RamReader reads from DevMemory and is tied to this interaction.
            reader.RamReader= new RamReader(DevMemory, this);
            return reader;
        }
        /// <summary>
        /// Always succeeds with DefDataOk, whatever the authorization flag is.
        /// </summary>
        bool IReadInit.InitializeReadUserData72(bool useAuthorization_, out Condition answer_)
        {
            answer_= MbusCondition.DefDataOk;
            return true;
        }
        /// <summary>
        /// Fails with DefDataNotOk when the values are null or the id is null or unsupported,
        /// before any state is changed.
        /// </summary>
        bool IReadInit.InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_, MbusValuesMap mbusValuesUserData72_, out Condition answer_)
        {
            answer_ = MbusCondition.DefDataNotOk;

            // If no data or cannot identify from given data.
            if ((mbusValuesUserData72_ == null) || ((deviceAlbatrosId_ == null) || (false == deviceAlbatrosId_.IsSupported)))
                return false;

            // Keep Albatros Id.
            SetDeviceAlbatrosId(deviceAlbatrosId_);

            // Set values and continue
            SetValuesMap(mbusValuesUserData72_);

            // Do secondary selection.
            DeviceDataItemsCaloric deviceDataItemsCaloric = new DeviceDataItemsCaloric();
            IdentificationReady(deviceDataItemsCaloric);
            answer_= SecondarySelection(10);

            // This compares references, so success requires the very DefDataOk instance; an equal
            // but distinct Condition counts as failure.
            return (object)MbusCondition.DefDataOk == (object)answer_;
        }

        #endregion IReadInit
    }
}
