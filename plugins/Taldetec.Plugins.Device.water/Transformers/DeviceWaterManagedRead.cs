using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Read;
using Taldetec.Plugins.Device.water.Read;
using Taldetec.Protocol.Mbus;
using Taldetec.Protocol.Mbus.Interaction;
using Taldetec.Plugins.Device.water.Data;

namespace Taldetec.Plugins.Device.water.Transformers
{
    /// <summary>
    /// Represents the interaction for the management for reading.
    /// </summary>
    public abstract class DeviceWaterManagedRead : DeviceWaterInteraction, IReadInit
    {       
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceWaterManagedRead"/> class.
        /// </summary>
        /// <param name="actionId_">Identifier for the action of the interaction.</param>
        /// <param name="interaction_">Action data.</param>
        protected DeviceWaterManagedRead(EAction actionId_, InteractionData interaction_)
            : base(actionId_, interaction_)
        {
        }

        #endregion

        #region Internal and Protected Methods

        /// <summary>
        /// Reads the acquisitions.
        /// </summary>
        /// <param name="useAuthorization_">Value indicating whether a valid name and password is needed to access.</param>
        /// <param name="forwardOnIncompatible_">Value indicating whether an incompatibility situation is forwarded to the
        /// API client or a simple addition data to the result is made.</param>
        /// <returns>Result of the read action.</returns>
        protected Condition Read(bool useAuthorization_, bool forwardOnIncompatible_)
        {
            // The cast is needed because CreateReadManager is an explicit interface
            // implementation.
            ReadManager readManager_ = ((IReadInit)this).CreateReadManager(useAuthorization_);
            Condition condition_ = readManager_.Read(forwardOnIncompatible_, MbusValuesUserData72);
            // The stored values are consumed by this one read; clearing them means a later Read
            // passes null unless InitializeRead has stored a new map.
            MbusValuesUserData72 = null;

            return condition_;
        }

        #endregion

        #region IReadInit Members

        /// <summary>
        /// Gets the notification instance.
        /// </summary>
        IActionNotification IReadInit.ActionNotification
        {
            get
            {
                return ActionNotification;
            }
        }

        /// <summary>
        /// Creates the reading manager.
        /// </summary>
        /// <param name="useAuthorization_">Value indicating usage of authorization.</param>
        /// <returns>Read manager.</returns>
        ReadManager IReadInit.CreateReadManager(bool useAuthorization_)
        {
            // The as cast yields null instead of throwing when Protocol is not an
            // MbusProtocolAsync.
            ReadManager readManager_ = new ReadManagerWater(this, Protocol as MbusProtocolAsync);
            readManager_.UseAuthorization = useAuthorization_;
            readManager_.RamReader = new RamReader(DevMemory, this);

            return readManager_;
        }

        /// <summary>
        /// Initialize the environment for the reading of USER_DATA memory.
        /// </summary>
        /// <param name="useAuthorization_">Value indicating whether a valid name and password is needed to access.</param>
        /// <param name="answer_">Condition of execution.</param>
        /// <returns>A value indicating whether the environment has been initialized.</returns>
        /// <remarks>There is nothing to initialize.</remarks>
        bool IReadInit.InitializeReadUserData72(bool useAuthorization_, out Condition answer_)
        {
            // Nothing has to be prepared here, so this always succeeds.
            answer_ = MbusCondition.DefDataOk;
            return true;
        }

        /// <summary>
        /// Initialize the environment for reading.
        /// </summary>
        /// <param name="useAuthorization_">Value indicating whether a valid name and password is needed to access.</param>
        /// <param name="deviceAlbatrosId_">Albatros identifier of the device associated.</param>
        /// <param name="mbusValuesUserData72_">Known values at user data memory space.</param>
        /// <param name="answer_">Condition of execution.</param>
        /// <returns>A value indicating whether the environment is correct for reading.</returns>
        bool IReadInit.InitializeRead(bool useAuthorization_, AlbatrosId deviceAlbatrosId_, MbusValuesMap mbusValuesUserData72_, 
            out Condition answer_)
        {
            // Preset to not-OK so every early false return reports failure without setting the
            // answer again.
            answer_ = MbusCondition.DefDataNotOk;

            // A null map, a null identifier or an unsupported device rejects the read before any
            // state on this instance changes.
            if ((mbusValuesUserData72_ == null) || (deviceAlbatrosId_ == null) || !deviceAlbatrosId_.IsSupported)
            {
                return false;                
            }

            // The identifier and value map are stored only after the checks pass, and before
            // identification and selection run.
            SetDeviceAlbatrosId(deviceAlbatrosId_);
            SetValuesMap(mbusValuesUserData72_);

            #region Primary address and Already identification Ready       
            // Identification is completed with the water data items set.
            DeviceDataItemsSet deviceDataItemsSet_ = new DeviceDataItemsWater();
            IdentificationReady(deviceDataItemsSet_);
            #endregion

            // Secondary selection is the last step; the environment counts as ready only when it
            // returns DefDataOk.
            answer_ = base.SecondarySelection(10);
            return answer_ == MbusCondition.DefDataOk;
        }

        #endregion
    }
}
