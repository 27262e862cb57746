/*
 * Builds the identification data items for a heat meter from a decoded M-Bus value map. Fill
 * accepts only a DeviceDataItemsHeat set, adds the common device identification, then the channel
 * assignment items and the per-channel item groups, and finally calls UpdateItems. Channels 0 to 3
 * each come from an enhanced identification value: channel 0 is read by GetValue, channels 1 to 3
 * by TryGetValue. The model id read from the map decides extra rules for channels 2 and 3 and
 * which item types impulse channels get, and it is cached in _albatrosIdHeat. Each channel's items
 * are built in a temporary collection and then cloned into the channel object.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Logging;

using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Data.DataItemsChannel;

using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.Memory;

namespace Taldetec.Plugins.Device.heat.ReadConvertors
{
    /// <summary>
    /// DataGenerator fuer alle Heatzaehler.
    /// </summary>
    class DataGeneratorHeatReadIdentification : Taldetec.Plugins.Device.Data.DataGenerator
    {

        /// <summary>
        /// Konfiguration des Geräts
        /// </summary>
        protected DeviceConfigurationHeat DevConfig { get; private set; }

        public DataGeneratorHeatReadIdentification(DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_,valuesMap_)
        {
            // DevConfig reads the same device memory and value map as the base generator, and it
            // also needs the memory allocation, which SetMemoryAllocation passes on.
            DevConfig = new DeviceConfigurationHeat(devMem_,valuesMap_);

            StatisticalValuesFiller = new StatisticalValuesFillerAbs(this as IDataGeneratorStatistics, 15);
        }


        #region DataGenerator Interface
        /// <summary>
        /// Hands the allocation to the base generator and then to DevConfig; without the second
        /// call DevConfig would not receive the allocation the base works with.
        /// </summary>
        public override void SetMemoryAllocation(MemoryAllocation memAlloc_)
        {
            base.SetMemoryAllocation(memAlloc_);
            DevConfig.SetMemoryAllocation(memAlloc_);
        }

        public override void Fill(DataItemsSet dataItems_)
        {
            
            // Only a heat item set can take the heat-specific categories and channel items used
            // below, so any other set is logged by name and left unchanged.
            var devDataItems = dataItems_ as DeviceDataItemsHeat;
            if (devDataItems == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für heat-Geräte!",dataItems_.Name);
                return;
            }
            
            // totally common stuff for all wmbus devices
            this.FillWithDeviceIdentification(devDataItems, devDataItems.CategoryDeviceIdentification);

            // channel information (id, manufacturer, medium, media tab)
            AddChannelsInfo(devDataItems);

            // at the end
            devDataItems.UpdateItems();
        }
        #endregion

        /// <summary>
        /// Adds the channel assignment items first, then tries channels 0 to 3 in order, all under
        /// the device identification category; the bool results of the channel fills are ignored,
        /// so a missing channel does not stop the later ones.
        /// </summary>
        protected void AddChannelsInfo(DeviceDataItemsHeat dataItems_)
        {
            DataItemCategory categoryDevIdent = dataItems_.CategoryDeviceIdentification;

            FillChannelAssignment(dataItems_, categoryDevIdent);

            // never mind if the channels have been added or not -- in each case the mvaluemap is needed later
            FillChannel0(dataItems_, categoryDevIdent);
            FillChannel1(dataItems_, categoryDevIdent);
            FillChannel2(dataItems_, categoryDevIdent);
            FillChannel3(dataItems_, categoryDevIdent);
        }


        /// <summary>
        /// Unlike channels 1 to 3, channel 0 is fetched with GetValue and the flag true; a value of
        /// another type becomes null through the as-cast.
        /// </summary>
        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh0()
        {
            // the first channel has the 'default' position and should be definitly contained
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetValue(MbusConst.EOBJECT_ID.eUnknownManufacturerVariableField0x2179, true) as MbusValuesEnhancedIdentificationBigInt;
            return mvEnhIdent;
        }

        /// <summary>
        /// Returns false when no channel 0 identification value exists; otherwise the result of
        /// FillChannel.
        /// </summary>
        private bool FillChannel0(DeviceDataItemsHeat dataItems_, DataItemCategory category_)
        {
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh0();
            if (mvEnhIdent != null)
                return FillChannel(0, mvEnhIdent, dataItems_, category_);

            return false;
        }



        /// <summary>
        /// The bool result of TryGetValue is ignored; a missing value or one of another type leaves
        /// the method returning null.
        /// </summary>
        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh1()
        {
            MbusValue mv = null;
            // optional channels, except if device is a communicator
            this.TryGetValue(MbusConst.EOBJECT_ID.eIdentification2, out mv);
            return mv as MbusValuesEnhancedIdentificationBigInt;
        }


        /// <summary>
        /// Channel 1 has no model-dependent rule: it is filled only when its identification value
        /// exists.
        /// </summary>
        private bool FillChannel1(DeviceDataItemsHeat dataItems_, DataItemCategory category_)
        {
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh1();

            // only add the channel when it contains data
            if (mvEnhIdent != null)
                return FillChannel(1, mvEnhIdent, dataItems_, category_);

            return false;
        }



        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh2()
        {
            MbusValue mv = null;
            // optional channels, except if device is a communicator
            this.TryGetValue(MbusConst.EOBJECT_ID.eIdentification3, out mv);
            return mv as MbusValuesEnhancedIdentificationBigInt;
        }


        /// <summary>
        /// Example of the condition: a Heat-Com with impulse channels fills channel 2 even when
        /// mvEnhIdent is null, and FillChannel then builds fallback items; a Heat-Com without
        /// impulse channels never fills it; any other device fills it only when the value exists.
        /// </summary>
        private bool FillChannel2(DeviceDataItemsHeat dataItems_, DataItemCategory category_)
        {
            bool isHeatComWithoutImp = IsHeatComWithoutImp();
            bool isHeatComImp = IsHeatComImp();
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh2();

            if (isHeatComImp || (!isHeatComWithoutImp && mvEnhIdent != null))
            {
                return FillChannel(2, mvEnhIdent, dataItems_, category_);
            }
            return false;
        }


        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh3()
        {
            // optional channels, except if device is a communicator
            MbusValue mv = null;
            this.TryGetValue(MbusConst.EOBJECT_ID.eIdentification4, out mv);
            return mv as MbusValuesEnhancedIdentificationBigInt;
        }


        /// <summary>
        /// Same decision as channel 2, applied to the fourth identification value.
        /// </summary>
        private bool FillChannel3(DeviceDataItemsHeat dataItems_, DataItemCategory category_)
        {
            bool isHeatComWithoutImp = IsHeatComWithoutImp();
            bool isHeatComImp = IsHeatComImp();
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh3();

            if (isHeatComImp || (!isHeatComWithoutImp && mvEnhIdent != null))
            {
                return FillChannel(3, mvEnhIdent, dataItems_, category_);
            }
            return false;
        }




        /// <summary>
        /// Builds the channel's items in a temporary collection, looks up its channel number and
        /// manufacturer, and creates the channel object only when both are found and valid. When
        /// either is missing or invalid, nothing is added and the method still returns true; only a
        /// channel number outside 0 to 3 returns false.
        /// </summary>
        private bool FillChannel(int channelNumber_, MbusValuesEnhancedIdentificationBigInt mvEnhIdent_, DeviceDataItemsHeat dataItems_, DataItemCategory category_)
        {
            bool ret = true;

            DataItemInteger diChNum = null;
            DataItemManufacturerBase diManufacturer = null;
            DataItemCollection diChannelItems = new DataItemsChannelTemp();

            FillChannelWithIdentificationInfo(channelNumber_, diChannelItems, mvEnhIdent_);

            // On a Heat-ComImp device the impulse channels carry their channel number under
            // ChannelNum70, all other cases under ChannelNum.
            if (IsHeatComImp() && DataItemsChannel.IsImp(channelNumber_))
            {
                diChNum = diChannelItems.Find(EDataItem.ChannelNum70) as DataItemInteger;
            }
            else
            {
                diChNum = diChannelItems.Find(EDataItem.ChannelNum) as DataItemInteger;
            }
            diManufacturer = diChannelItems.Find(EDataItem.Manufacturer) as DataItemManufacturerBase;

            if (diChNum != null && diChNum.Valid && diManufacturer != null && diManufacturer.Valid)
            {
                int chNum = diChNum.ItemValue;
                ushort manuId = diManufacturer.ManufacturerId;

                DataItemsChannel diCh = null;
                // Channels 0 and 1 are created in the given category and receive
                // CategoryChannelData as a second category for their data; channels 2 and 3 are
                // created directly in CategoryChannelData. In each case the channel object is
                // added to the set before its identification items are copied and the per-channel
                // hook runs.
                switch (channelNumber_)
                {
                    case 0:
                        diCh = new DataItemsChannel0(dataItems_, chNum, manuId, category_);
                        dataItems_.Add(diCh);

                        CopyItems(diChannelItems, diCh);

                        FillWithChannel0Data(diCh, category_, dataItems_.CategoryChannelData);
                        break;

                    case 1:
                        diCh = new DataItemsChannel1(dataItems_, chNum, manuId, category_);
                        dataItems_.Add(diCh);

                        CopyItems(diChannelItems, diCh);

                        FillWithChannel1Data(diCh, category_, dataItems_.CategoryChannelData);
                        break;

                    case 2:
                        diCh = new DataItemsChannel2(dataItems_, chNum, manuId, dataItems_.CategoryChannelData);
                        dataItems_.Add(diCh);

                        CopyItems(diChannelItems, diCh);

                        FillWithChannel2Data(diCh, dataItems_.CategoryChannelData);
                        break;

                    case 3:
                        diCh = new DataItemsChannel3(dataItems_, chNum, manuId, dataItems_.CategoryChannelData);
                        dataItems_.Add(diCh);

                        CopyItems(diChannelItems, diCh);

                        FillWithChannel3Data(diCh, dataItems_.CategoryChannelData);
                        break;

                    default:
                        ret = false;
                        break;
                }
            }

            // The temporary collection is emptied once the items are copied; the channel object
            // holds clones, not these items.
            diChannelItems.Clear();
            return ret;
        }

        /// <summary>
        /// Sets each source item's category to the target channel's category before cloning, so the
        /// clone added to the channel carries that category; the source items themselves are
        /// changed too.
        /// </summary>
        private static void CopyItems(DataItemCollection channelItemsFrom_, DataItemsChannel channelItemsTo_)
        {
            // Items aus dem temporären Channel (string) in den eigentlichen übertragen
            foreach (var diFrom in channelItemsFrom_.Items)
            {
                // set category
                diFrom.Category = channelItemsTo_.Category;

                DataItem item = diFrom.Clone() as DataItem;
                channelItemsTo_.Add(item);
            }
        }


        /// <summary>
        /// Fill channel assignment information depending on device
        /// </summary>
        /// <param name="dataItems_"></param>
        /// <param name="category_"></param>
        protected virtual void FillChannelAssignment(DataItemsSet dataItems_, DataItemCategory category_)
        {
            if (dataItems_ == null)
                return;

            // channel assignment 0
            FillHeatCh0IR(dataItems_, category_);

            // channel assignment 1
            FillHeatCh1IR(dataItems_, category_);

            // channel assignment 2
            FillHeatCh2IR(dataItems_, category_);

            // channel assignment 3
            FillHeatCh3IR(dataItems_, category_);
        }



        /// <summary>
        /// Returns the validity of the medium-and-unit subvalue; when the identification value or
        /// that subvalue is missing, the result is false and mvMedium_ is null.
        /// </summary>
        private static bool GetChannelMedium(MbusValue mvEnhCh_, out MbusValue mvMedium_)
        {
            mvMedium_ = null;
            bool valid = false;

            if (mvEnhCh_ != null)
            {
                mvMedium_ = mvEnhCh_.GetSubValue(MbusConst.EOBJECT_ID.eMediumAndUnit);
                if (mvMedium_ != null)
                {
                    valid = mvMedium_.Valid;
                }
            }
            return valid;
        }

        /// <summary>
        /// The enum is taken from the data value whenever one exists, even if the subvalue is
        /// marked invalid, so a known medium can come back together with false; with no data value
        /// it stays MediumUnknown.
        /// </summary>
        private static bool GetChannelMedium(MbusValue mvEnhCh_, out EMedium eMedium_)
        {
            eMedium_ = EMedium.MediumUnknown;
            MbusValue mvMedium;

            bool valid = GetChannelMedium(mvEnhCh_, out mvMedium);
            if (mvMedium != null && mvMedium.DataValue != null)
            {
                eMedium_ = mvMedium.DataValue.GetEnumValue<EMedium>();
            }
            return valid;
        }

        private void FillHeatCh0IR(DataItemsSet dataItems_, DataItemCategory category_)
        {
            EMedium eMedium;
            bool valid = GetChannelMedium(GetEnhancedIdentCh0(), out eMedium);

            // The channel number and medium are turned into one channel medium value for the
            // assignment item.
            var chMedium = DataItemHeatChannelBase.ToChannelMedium(0, eMedium);
            DataItemHeatCh0IR diCh = new DataItemHeatCh0IR(dataItems_, chMedium, valid, category_);
            dataItems_.Add(diCh);
        }

        /// <summary>
        /// Returns without adding anything when channel 1 has no identification value.
        /// </summary>
        private void FillHeatCh1IR(DataItemsSet dataItems_, DataItemCategory category_)
        {
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh1();
            if (mvEnhIdent == null)
                return;

            EMedium eMedium;
            bool valid = GetChannelMedium(mvEnhIdent, out eMedium);

            var chMedium = DataItemHeatChannelBase.ToChannelMedium(1, eMedium);
            DataItemHeatCh1IR diCh = new DataItemHeatCh1IR(dataItems_, chMedium, valid, category_);
            dataItems_.Add(diCh);
        }

        /// <summary>
        /// valid starts as isHeatComImp, so a Heat-ComImp device with no channel 2 identification
        /// gets an item with unknown medium marked valid; when the value exists, validity and
        /// medium come from its medium subvalue instead.
        /// </summary>
        private void FillHeatCh2IR(DataItemsSet dataItems_, DataItemCategory category_)
        {
            bool isHeatComWithoutImp = IsHeatComWithoutImp();
            bool isHeatComImp = IsHeatComImp();
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh2();

            if (isHeatComImp || (!isHeatComWithoutImp && mvEnhIdent != null))
            {
                EMedium eMedium = EMedium.MediumUnknown;
                bool valid = isHeatComImp;

                if (mvEnhIdent != null)
                {
                    valid = GetChannelMedium(mvEnhIdent, out eMedium);
                }

                var chMedium = DataItemHeatChannelBase.ToChannelMedium(2, eMedium);
                DataItemHeatCh2IR diCh = new DataItemHeatCh2IR(dataItems_, chMedium, valid, category_);
                dataItems_.Add(diCh);
            }
        }

        /// <summary>
        /// Same handling as channel 2, for the fourth identification value.
        /// </summary>
        private void FillHeatCh3IR(DataItemsSet dataItems_, DataItemCategory category_)
        {
            bool isHeatComWithoutImp = IsHeatComWithoutImp();
            bool isHeatComImp = IsHeatComImp();
            MbusValuesEnhancedIdentificationBigInt mvEnhIdent = GetEnhancedIdentCh3();

            if (isHeatComImp || (!isHeatComWithoutImp && mvEnhIdent != null))
            {
                EMedium eMedium = EMedium.MediumUnknown;
                bool valid = isHeatComImp;

                if (mvEnhIdent != null)
                {
                    valid = GetChannelMedium(mvEnhIdent, out eMedium);
                }

                var channelMedium = DataItemHeatChannelBase.ToChannelMedium(3, eMedium);
                DataItemHeatCh3IR diCh = new DataItemHeatCh3IR(dataItems_, channelMedium, valid, category_);
                dataItems_.Add(diCh);
            }
        }


        /// <summary>
        /// With an identification value the identification number is added first; medium and
        /// manufacturer follow only when a medium subvalue exists, valid or not. Without a value,
        /// fallback items are added through the overload.
        /// </summary>
        private void FillChannelWithIdentificationInfo(int channelNumber_, DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            if (dataItems_ == null)
                return;

            if (mbusValueIdent_ != null)
            {
                FillIdentificationNumber(channelNumber_, dataItems_, mbusValueIdent_);

                MbusValue mvMedium;
                GetChannelMedium(mbusValueIdent_, out mvMedium);
                if (mvMedium != null)
                {
                    // medium
                    FillHeatMedium(channelNumber_, dataItems_, mvMedium);

                    // manufacturer
                    FillManufacturerR(dataItems_, mbusValueIdent_);
                }
            }
            else
            {
                FillChannelWithIdentificationInfo(channelNumber_, dataItems_);
            }
        }

        /// <summary>
        /// Copies the manufacturer subvalue's data as text together with its validity; nothing is
        /// added when the subvalue is missing.
        /// </summary>
        private static void FillManufacturerR(DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            if (mbusValueIdent_ == null)
                return;

            MbusValue mvManu = mbusValueIdent_.GetSubValue(MbusConst.EOBJECT_ID.eManufacturer);
            if (mvManu != null)
            {
                DataItemManufacturerR di = new DataItemManufacturerR(dataItems_.ItemCollection, mvManu.DataValue.ToString(), mvManu.Valid, dataItems_.Category);
                dataItems_.Add(di);
            }
        }

        /// <summary>
        /// The data value is cast to int; impulse channels of a Heat-ComImp device get the Heat-Com
        /// medium item, every other channel the plain medium item.
        /// </summary>
        private void FillHeatMedium(int channelNumber_, DataItemCollection dataItems_, MbusValue mvDevType_)
        {
            DataItem diMedium = null;
            if (IsHeatComImp() && DataItemsChannel.IsImp(channelNumber_))
            {
                diMedium = new DataItemHeatComMedium(dataItems_.ItemCollection, (int)mvDevType_.DataValue, mvDevType_.Valid, dataItems_.Category);
            }
            else
            {
                diMedium = new DataItemMediumR(dataItems_.ItemCollection, (int)mvDevType_.DataValue, mvDevType_.Valid, dataItems_.Category);
            }
            dataItems_.Add(diMedium);
        }

        /// <summary>
        /// Chooses the serial number item for impulse channels of a Heat-ComImp device and the
        /// identification number item otherwise, each built from the identification subvalue cast
        /// to int with its validity.
        /// </summary>
        private void FillIdentificationNumber(int channelNumber_, DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            if (mbusValueIdent_ == null)
                return;

            MbusValue mvIdent = mbusValueIdent_.GetSubValue(MbusConst.EOBJECT_ID.eIdentification);
            if (mvIdent != null)
            {
                DataItem diIdent = null;
                if (IsHeatComImp() && DataItemsChannel.IsImp(channelNumber_))
                {
                    diIdent = new DataItemHeatSerialNumberW(dataItems_.ItemCollection, (int)mvIdent.DataValue, mvIdent.Valid, dataItems_.Category);
                }
                else
                {
                    diIdent = new DataItemIdentificationNumberIR(dataItems_.ItemCollection, (int)mvIdent.DataValue, mvIdent.Valid, dataItems_.Category);
                }
                dataItems_.Add(diIdent);
            }
        }



        /// <summary>
        /// Fallback when a channel has no identification value: the item types follow the same
        /// impulse-channel rule, and the manufacturer comes from GetManufacturerId rather than from
        /// the map.
        /// </summary>
        private void FillChannelWithIdentificationInfo(int channelNumber_, DataItemCollection dataItems_)
        {
            if (dataItems_ == null)
                return;

            if (IsHeatComImp() && DataItemsChannel.IsImp(channelNumber_))
            {
                FillHeatComIdent(dataItems_);
            }
            else
            {
                FillHeatIdent(dataItems_);
            }

            // manufacturer
            FillManufacturerR(dataItems_);
        }

        /// <summary>
        /// The manufacturer id is stored as text with the valid flag set to true.
        /// </summary>
        private void FillManufacturerR(DataItemCollection dataItems_)
        {
            // manufacturer
            DataItemManufacturerR di = new DataItemManufacturerR(dataItems_.ItemCollection, GetManufacturerId().ToString(), true, dataItems_.Category);
            dataItems_.Add(di);
        }

        /// <summary>
        /// Both items are created with value 0 and the valid flag set to true.
        /// </summary>
        private void FillHeatIdent(DataItemCollection dataItems_)
        {
            // invalid identification number
            var ident = new DataItemIdentificationNumberIR(dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add(ident);

            // invalid medium
            var medium = new DataItemMediumR(dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add(medium);
        }

        /// <summary>
        /// Heat-Com variant of the fallback: value 0 and the valid flag set to true for serial
        /// number and medium.
        /// </summary>
        private void FillHeatComIdent(DataItemCollection dataItems_)
        {
            // invalid identification number
            var ident = new DataItemHeatSerialNumberW(dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add(ident);

            // invalid medium
            var medium = new DataItemHeatComMedium(dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add(medium);
        }



        #region Filling (FFFE secondary)
        /// <summary>
        /// Empty here; FillChannel calls these hooks with the channel object after its
        /// identification items are copied in, so an override sees those items already present.
        /// </summary>
        protected virtual void FillWithChannel0Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
        }

        protected virtual void FillWithChannel1Data(DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
        }

        protected virtual void FillWithChannel2Data(DataItemsChannel diChannel_, DataItemCategory category_)
        {
        }

        protected virtual void FillWithChannel3Data(DataItemsChannel diChannel_, DataItemCategory category_)
        {
        }
        #endregion



        /// <summary>
        /// Reads an entry from the value map by its name rather than by object id.
        /// </summary>
        protected MbusValue GetRatioImp1()
        {
            return GetValue("R_xRatioImp1");
        }

        protected MbusValue GetRatioImp2()
        {
            return GetValue("R_xRatioImp2");
        }


        /// <summary>
        /// Prüft, ob Heat-Com-Zähler
        /// </summary>
        /// <returns></returns>
        protected bool IsHeatCom()
        {
            bool isHeatCom = false;
            AlbatrosIdHeat albHeat = GetModelAlbatrosId();
            if (albHeat != null && albHeat.IsValid && albHeat.IsHeatCom())
            {
                isHeatCom = true;
            }
            return isHeatCom;
        }

        /// <summary>
        /// Prüft, ob Heat-Com ohne Impuls-Kanal
        /// </summary>
        /// <returns></returns>
        private bool IsHeatComWithoutImp()
        {
            bool isHeatCom = false;
            AlbatrosIdHeat albHeat = GetModelAlbatrosId();
            if (albHeat != null && albHeat.IsValid && albHeat.IsHeatComWithoutImp())
            {
                isHeatCom = true;
            }
            return isHeatCom;
        }

        /// <summary>
        /// Prüft, ob Heat-ComImp-Zähler
        /// </summary>
        /// <returns></returns>
        private bool IsHeatComImp()
        {
            bool isHeatCom = false;
            AlbatrosIdHeat albHeat = GetModelAlbatrosId();
            if (albHeat != null && albHeat.IsValid && albHeat.IsHeatComImp())
            {
                isHeatCom = true;
            }
            return isHeatCom;
        }

        /// <summary>
        /// Cached model id; the Heat-Com checks run several times per Fill, so the object is reused
        /// while the numeric id in the map stays the same.
        /// </summary>
        private AlbatrosIdHeat _albatrosIdHeat;
        /// <summary>
        /// Returns null when the model version value is missing, of another type or invalid,
        /// leaving the cache as it was. Example: a first call with id number N creates a new
        /// object; later calls with N return that same object, and a call with a different number
        /// replaces it.
        /// </summary>
        private AlbatrosIdHeat GetModelAlbatrosId()
        {
            MbusValueModelVersion mvModelVersion = GetValue(MbusConst.EOBJECT_ID.eAlbatrosModelVersion, true) as MbusValueModelVersion;
            if (mvModelVersion == null || !mvModelVersion.Valid)
                return null;

            ulong albId = mvModelVersion.GetAlbatrosIdNum();
            if (_albatrosIdHeat == null || _albatrosIdHeat.Value != albId)
            {
                _albatrosIdHeat = new AlbatrosIdHeat(albId);
            }
            return _albatrosIdHeat;
        }

        /// <summary>
        /// Fabrikationsnummer = Identifikationsnummer (ohne Fallback)
        /// </summary>
        /// <returns></returns>
        protected override MbusValue GetFabricationNumber(bool doFallback_ = true)
        {
            return base.GetIdentificationNumber(false);
        }


        #region member variables

        /// <summary>
        /// One logger shared by all instances, used by Fill to report item sets of the wrong type.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorHeatReadIdentification));

        #endregion member variables
    }



}
