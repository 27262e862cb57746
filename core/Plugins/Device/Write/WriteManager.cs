using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Protocol.Mbus.Interaction;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;



namespace Taldetec.Plugins.Device.Write
{
    /// <summary>
    /// Base for device-specific writing. Subclasses supply the initialization and the ids of the
    /// user name and password items.
    /// </summary>
    public abstract class WriteManager
    {
        public DataItemsSet WriteData { get; set; }
        public DataItemsSet ReadData { protected get; set; }
        public PasswordCalculator PwdCalculator { get; set; }
        public DeviceMemory DevMemory { get; set; }

        public AlbatrosId SpecializedAlbatrosId { get; protected set; }

        protected IWriteMBus WriteMBus { get; private set; }


        protected WriteManager(IWriteMBus writeMBus_, AlbatrosId specializedAlbatrosId_)
        {
            WriteMBus = writeMBus_;
            // A null id is replaced by a default AlbatrosId, so SpecializedAlbatrosId is never
            // null after construction.
            SpecializedAlbatrosId = specializedAlbatrosId_ ?? new AlbatrosId();
        }

        //Some initialization, e.g. for writing of username and password.
        protected virtual bool InitializeWrite(ref DataConvertorSecurity dataConvertor_, ref Condition answer_)
        {
            // By default writing cannot start: the answer is set to not OK and false is returned
            // until a subclass overrides this.
            answer_ = MbusCondition.DefDataNotOk;
            return false;
        }

        //EDataItem determines username EDataItem and it is used to find if username is to be written.
        //The identifier depends on the device.
        protected virtual EDataItem GetUsernameId()
        {
            return EDataItem.User_codeN1UserNameIdx_1;
        }

        //EDataItem determines password EDataItem and it is used to find if password is to be written.
        //The identifier depends on the device.
        protected virtual EDataItem GetPasswordId()
        {
            return EDataItem.User_codeN1PassPhrase;
        }
    }
}
