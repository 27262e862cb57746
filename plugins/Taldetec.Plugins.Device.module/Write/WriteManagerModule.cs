/*
 * Write manager for module devices that works out the device kind from the module data set being
 * written and uses it to decide which extra items to queue. InitializeWrite hands the convertor to
 * the injected IWriteInitModule, which may replace it, and stores the result both in DataConvertor
 * and in the caller's reference. SetupItemsToWrite queues the meter reading and identification
 * number only for water modules.
 */
using Taldetec.Api;

using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Write;
using Taldetec.Plugins.Device.module.Write;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Write
{

    public class WriteManagerModule : WriteManagerSorted
    {
        /// <summary>
        /// Injected collaborator that does the actual write initialisation for module convertors.
        /// </summary>
        private readonly IWriteInitModule _writeInitModule;
        public AlbatrosIdModule DevAlbatrosId
        {
            get
            {
                AlbatrosIdModule retVal = null;
                // If WriteData is not a module data set or has no specific id, a fresh default
                // AlbatrosIdModule is returned, so this property never yields null.
                var deviceDataItemsModule = WriteData as module.Data.DeviceDataItemsModule;
                if (deviceDataItemsModule != null)
                {
                    retVal = deviceDataItemsModule.AlbatrosIdSpecific;
                }

                return retVal ?? new AlbatrosIdModule();
            }
        }

        public bool IsModuleWater
        {
            get
            {
                bool retVal = false;
                // Each use of DevAlbatrosId repeats the cast and may build a new object; the
                // IsValid test decides before the kind is queried.
                if (DevAlbatrosId != null && DevAlbatrosId.IsValid)
                {
                    retVal = DevAlbatrosId.IsModuleWater();
                }
                return retVal;
            }
        }

        public bool IsModuleHeat
        {
            get
            {
                bool retVal = false;
                if (DevAlbatrosId != null && DevAlbatrosId.IsValid)
                {
                    retVal = DevAlbatrosId.IsModuleHeat();
                }
                return retVal;
            }
        }

        public WriteManagerModule( IWriteMBus writeMBus_, IWriteInitModule writeInitModule_ )
            : base( writeMBus_, new AlbatrosIdModule() )
        {
            _writeInitModule = writeInitModule_;
        }


        /// <see cref="DataConvertorSecurity.InitializeWrite"/>
        protected override bool InitializeWrite( ref DataConvertorSecurity dataConvertor_, ref Api.Threading.Condition answer_ )
        {
            // The cast gives null for any convertor that does not derive from the module write base;
            // that null is passed on to the init module.
            DataConvertorModuleWriteBase initializeWrite = dataConvertor_ as DataConvertorModuleWriteBase;
            // The init module may swap the convertor, so whatever it leaves is copied to both the
            // manager's DataConvertor and the caller's ref, keeping the two the same.
            var ret = _writeInitModule.InitializeWrite( ref initializeWrite, ref answer_ );

            DataConvertor = initializeWrite;
            dataConvertor_ = initializeWrite;
            return ret;
        }


        /// <see cref="Taldetec.Plugins.Device.Write.IWriteManager.SetupItemsToWrite"/>
        public override void SetupItemsToWrite()
        {
            bool isModuleWater = IsModuleWater;
            if (isModuleWater)
            {
                // Appended to the tail in this order, meter reading first; heat modules and
                // invalid ids queue nothing extra.
                AddTailItem(Api.Data.DataItems.EDataItem.ModuleWaterMeterReading);
                AddTailItem(Api.Data.DataItems.EDataItem.IdentificationNumber);
            }
        }
    }


}
