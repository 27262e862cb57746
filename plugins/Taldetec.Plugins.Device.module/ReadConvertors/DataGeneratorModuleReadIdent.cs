/*
 * Builds identification data items for module devices from M-Bus values. The constructor creates a
 * device configuration and one memory allocation shared by the base and that configuration. It
 * requires a valid module id, then picks a name mapper and statistics filler by module kind. Fill
 * checks that the set is a DeviceDataItemsModule and writes device identification. For heat
 * modules it also adds medium assignment items and up to three channel collections, built from the
 * enhanced identification values for channels 0 to 2. Subclasses supply channel data through the
 * empty virtual FillWithChannel hooks and may replace FillChannelAssignment.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Data;
using Taldetec.Plugins.Device.module.Memory;



namespace Taldetec.Plugins.Device.module.ReadConvertors
{
    ///////////////////////////////////////////////////////////////////////
    /**
     * 
     *  \class      DataGeneratorModuleReadIdent
     *  \date       2015-06-03
     */
    internal class DataGeneratorModuleReadIdent : DataGenerator
    {
        /// <summary>
        /// Shared by all instances; in the shown code it only logs when Fill receives a set of the
        /// wrong type.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (DataGeneratorModuleReadIdent));

        /// <summary>
        /// Set once in the constructor. It is the source of AlbatrosId and must hold the same
        /// memory allocation as the base, which the SetMemoryAllocation override keeps in step.
        /// </summary>
        protected DeviceConfigurationModule DevConfig
        {
            get;
            private set;
        }

        /// <summary>
        /// Recomputed on every access, not cached. Yields null when DevConfig is null, when
        /// IsAlbatrosIdValid is false, or when the id is not an AlbatrosIdModule.
        /// </summary>
        protected AlbatrosIdModule AlbatrosId
        {
            get
            {
                AlbatrosIdModule r = null;
                if(DevConfig != null && DevConfig.IsAlbatrosIdValid)
                {
                    r = DevConfig.AlbatrosId as AlbatrosIdModule;
                }
                return r;
            }
        }

        /// <summary>
        /// Each module-kind flag below reads AlbatrosId afresh and yields false when it is null, so
        /// none of them throws before the id is available.
        /// </summary>
        protected bool IsModuleHeat
        {
            get
            {
                var albId = AlbatrosId;
                return albId?.IsModuleHeat () ?? false;
            }
        }

        /// <summary>
        /// False when there is no valid module id.
        /// </summary>
        protected bool IsModuleWaterAMS
        {
            get
            {
                var albId = AlbatrosId;
                return albId?.IsModuleWaterAMS () ?? false;
            }
        }

        /// <summary>
        /// False when there is no valid module id.
        /// </summary>
        protected bool IsModuleWaterMO
        {
            get
            {
                var albId = AlbatrosId;
                return albId?.IsModuleWaterMO () ?? false;
            }
        }
        /// <summary>
        /// False when there is no valid module id.
        /// </summary>
        protected bool IsModuleWater
        {
            get
            {
                var albId = AlbatrosId;
                return albId?.IsModuleWater () ?? false;
            }
        }


        /////////////////////////////////////////////////////////////////////
        public DataGeneratorModuleReadIdent (DeviceMemory devMem_, MbusValuesMap valuesMap_)
        : base (devMem_, valuesMap_)
        {
            // Created first, because both the memory allocation and AlbatrosId are read from this
            // configuration.
            DevConfig = new DeviceConfigurationModule (devMem_, valuesMap_, null);
            // The allocation is derived from the configuration and handed to the base and the
            // configuration alike. These two calls do the same as the SetMemoryAllocation
            // override.
            var memAlloc = DevMemory.CreateMemoryAllocation (DevConfig);
            base.SetMemoryAllocation (memAlloc);
            DevConfig.SetMemoryAllocation (memAlloc);

            // Construction fails with an ArgumentException naming valuesMap_ when no valid module
            // id can be found. Every kind-specific step below therefore runs with a known id.
            var albId = AlbatrosId;
            if(albId == null)
            {
                throw new ArgumentException ("MBusValues does not contain a valid ModelVersion / AlbatrosId", nameof (valuesMap_));
            }

            // Checked in order heat, water AMS, water MO, and only the first match takes effect.
            // MO modules get a name mapper but no statistical values filler. Modules matching none
            // of the three keep whatever mapper and filler they already had.
            if(IsModuleHeat)
            {
                DevMemory.NameMapper = new NameMapperModuleHeat (DevMemory);
                StatisticalValuesFiller = new StatisticalValuesFillerAbs (this, 13);
            }
            else if(IsModuleWaterAMS)
            {
                DevMemory.NameMapper = new NameMapperModuleWaterAMS (DevMemory);
                StatisticalValuesFiller = new StatisticalValuesFillerAbs (this, 15);
            }
            else if(IsModuleWaterMO)
            {
                DevMemory.NameMapper = new NameMapperModuleWaterMO (DevMemory);
            }

            // RF configuration is read only when the device memory has at least one block.
            if(DevConfig.DevMemory.BlockMap.Count > 0)
            {
                GetRfConfig ();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        public override void SetMemoryAllocation (MemoryAllocation memAlloc_)
        {
            // Keeps the base and DevConfig on the same allocation. Without the second call, the
            // configuration would still read through the old layout.
            base.SetMemoryAllocation (memAlloc_);
            DevConfig.SetMemoryAllocation (memAlloc_);
        }

        public override void Fill (DataItemsSet dataItems_)
        {
            // An as-cast: a set of any other type is logged and left unfilled.
            var DataItems = dataItems_ as DeviceDataItemsModule;

            if(DataItems == null)
            {
                _log.WarnFormat ("DataItemsSet '{0}' ist nicht für module-Geräte!", dataItems_.Name);
                return;
            }

            // Order matters: the category is updated from the module id before identification is
            // filled. Channel info is added for heat modules only. UpdateItems runs last, so it
            // sees every added item.
            DataItems.UpdateCategoryModule (AlbatrosId);
            FillWithDeviceIdentification (DataItems, DataItems.CategoryDeviceIdentification);
            if(IsModuleHeat)
                AddChannelsInfo (DataItems);
            DataItems.UpdateItems ();
        }

        //////////////////////////////////////////////////////
        protected void AddChannelsInfo (DeviceDataItemsModule dataItems_)
        {
            // All channel assignment items and channels 0 and 1 are filed under the device
            // identification category.
            var category = dataItems_.CategoryDeviceIdentification;

            // Bestimme die Medium, die für den jeweiligen Kanal verwendet wird
            FillChannelAssignment (dataItems_, category);

            // Kanal 0
            FillChannel0 (dataItems_, category);

            // Kanal 1
            FillChannel1 (dataItems_, category);

            // Kanal 2
            FillChannel2 (dataItems_, category);
        }

        //////////////////////////////////////////////////////
        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh0 ()
        {
            // Channel 0 is read through GetValue with the flag set. Channels 1 and 2 use
            // TryGetValue with the repeated identification ids. The as-cast yields null when the
            // value is missing or of another type.
            var mvValue = GetValue (MbusConst.EOBJECT_ID.ENHANCED_IDENTIFICATION, true);
            var mvEnhIdent = mvValue as MbusValuesEnhancedIdentificationBigInt;
            return mvEnhIdent;
        }

        /// <summary>
        /// Returns false only when channel 0 has no enhanced identification. Otherwise it returns
        /// FillChannel's result, which is true even when no channel was added.
        /// </summary>
        private bool FillChannel0 (DeviceDataItemsModule dataItems_, DataItemCategory category_)
        {
            var mvEnhIdent = GetEnhancedIdentCh0 ();
            if(mvEnhIdent != null)
            {
                return FillChannel (0, mvEnhIdent, dataItems_, category_);
            }
            return false;
        }

        //////////////////////////////////////////////////////
        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh1 ()
        {
            MbusValue MVEnhancedidentificationCh1;
            // The bool returned by TryGetValue is ignored. The as-cast on the out value decides,
            // so null or a value of another type gives null.
            TryGetValue (MbusConst.EOBJECT_ID.ENHANCED_IDENTIFICATION_REP, out MVEnhancedidentificationCh1);

            var mvEnhIdent = MVEnhancedidentificationCh1 as MbusValuesEnhancedIdentificationBigInt;
            return mvEnhIdent;
        }

        private bool FillChannel1 (DeviceDataItemsModule dataItems_, DataItemCategory category_)
        {
            var mvEnhIdent = GetEnhancedIdentCh1 ();
            if(mvEnhIdent != null)
            {
                return FillChannel (1, mvEnhIdent, dataItems_, category_);
            }
            return false;
        }

        //////////////////////////////////////////////////////
        private MbusValuesEnhancedIdentificationBigInt GetEnhancedIdentCh2 ()
        {
            MbusValue MVEnhancedidentificationCh2;
            // Same pattern as channel 1, using the second repeated identification id.
            TryGetValue (MbusConst.EOBJECT_ID.ENHANCED_IDENTIFICATION_REP2, out MVEnhancedidentificationCh2);

            var mvEnhIdent = MVEnhancedidentificationCh2 as MbusValuesEnhancedIdentificationBigInt;
            return mvEnhIdent;
        }

        private bool FillChannel2 (DeviceDataItemsModule dataItems_, DataItemCategory category_)
        {
            var mvEnhIdent = GetEnhancedIdentCh2 ();
            if(mvEnhIdent != null)
            {
                return FillChannel (2, mvEnhIdent, dataItems_, category_);
            }
            return false;
        }

        //////////////////////////////////////////////////////
        private bool FillChannel (int channelNumber_, MbusValuesEnhancedIdentificationBigInt mvEnhIdent_, DeviceDataItemsModule dataItems_, DataItemCategory category_)
        {
            // Fills a temporary collection from the enhanced identification, then looks up medium
            // and manufacturer. A channel is built only if both are present and Valid. Example:
            // channel 1 with a valid medium but an invalid manufacturer adds nothing and still
            // returns true. The result is false only for channel numbers outside 0 to 2.
            bool retVal = true;

            DataItemMediumBase mediumII = null;
            DataItemManufacturerBase manufacturerII = null;

            // Gerätespezifische Informationen der aktuellen Time-Slots raussuchen
            DataItemCollection identChannel = new DataItemsChannelTemp ();
            // mvEnhIdent_ is never null here, so the channel-specific branch of
            // FillChannelWithIdentificationInfo runs, not the device fallback.
            FillChannelWithIdentificationInfo (identChannel, mvEnhIdent_);
            mediumII = identChannel.Find (EDataItem.MEDIUM_II) as DataItemMediumBase;
            manufacturerII = identChannel.Find (EDataItem.MANUFACTURER_II) as DataItemManufacturerBase;

            // Können wir die Informationen für den aktuellen Time-Slot verwenden?
            if(mediumII != null && mediumII.Valid && manufacturerII != null && manufacturerII.Valid)
            {
                int medium = mediumII.ItemValue;
                ushort manufacturer = manufacturerII.ManufacturerId;
                DataItemsChannel channel;

                // Channels 0 and 1 take category_ and pass both categories to their hook. Channel
                // 2 is built with CategoryChannelData, and its hook receives only that category.
                switch(channelNumber_)
                {
                    case 0:
                        channel = new DataItemsChannel0 (dataItems_, medium, manufacturer, category_);
                        // The channel is added to the set before it receives the copied
                        // identification items and its channel data.
                        dataItems_.Add (channel);
                        CopyItems (identChannel, channel);
                        FillWithChannel0Data (channel, category_, dataItems_.CategoryChannelData);
                        break;
                    case 1:
                        channel = new DataItemsChannel1 (dataItems_, medium, manufacturer, category_);
                        dataItems_.Add (channel);
                        CopyItems (identChannel, channel);
                        FillWithChannel1Data (channel, category_, dataItems_.CategoryChannelData);
                        break;
                    case 2:
                        channel = new DataItemsChannel2 (dataItems_, medium, manufacturer, dataItems_.CategoryChannelData);
                        dataItems_.Add (channel);
                        CopyItems (identChannel, channel);
                        FillWithChannel2Data (channel, dataItems_.CategoryChannelData);
                        break;
                    default:
                        retVal = false;
                        break;
                }
            }

            // The temporary collection is cleared in every case, after its items have been cloned
            // into the channel or discarded.
            identChannel.Clear ();
            return retVal;
        }

        /// <summary>
        /// Each source item's Category is set to the target's before cloning, so the clone carries
        /// the channel category. The source items are changed as well.
        /// </summary>
        private static void CopyItems (DataItemCollection channelItemsFrom_, DataItemsChannel channelItemsTo_)
        {
            // Alle aktuellen Channelinformation kopieren!
            foreach(DataItem item in channelItemsFrom_.Items)
            {
                item.Category = channelItemsTo_.Category;
                DataItem newItem = (DataItem) item.Clone();
                channelItemsTo_.Add (newItem);
            }
        }

        /////////////////////////////////////////////////////////////////////
        /**
        * Bestimmt für den jeweiligen Kanal (abhängig von der Applikation) welche Art von
        * Medium (Wasser, Wärme, Kalt, ...) dieser beinhaltet.
        * \param dataItems_   [out] Sammlung an Dataitems. Enthält die Mediumkonstanten.
        * \param category     [in] Gruppierung der vorgefundenen Daten
        */
        protected virtual void FillChannelAssignment (DataItemsSet dataItems_, DataItemCategory category_)
        {
            // A null set adds no assignment items.
            if(dataItems_ == null)
            {
                return;
            }
            // The channel 0 item is always added, even without an identification value. The items
            // for channels 1 and 2 are added only when their values exist.
            FillCh0IR (dataItems_, category_);
            FillCh1IR (dataItems_, category_);
            FillCh2IR (dataItems_, category_);
        }

        /////////////////////////////////////////////////////////////////////
        private static bool GetChannelMedium (MbusValue mvEnhCh_, out MbusValue mvMedium_)
        {
            // The result is the Valid flag of the MEDIUM sub-value. It is false when the
            // identification or the sub-value is null. mvMedium_ can be non-null while the result
            // is false.
            mvMedium_ = null;
            bool valid = false;
            if(mvEnhCh_ != null)
            {
                mvMedium_ = mvEnhCh_.GetSubValue (MbusConst.EXTCODE_ENHANCED_IDENTIFICATION.MEDIUM);
                if(mvMedium_ != null)
                {
                    valid = mvMedium_.Valid;
                }
            }
            return valid;
        }

        /// <summary>
        /// The returned flag is the sub-value's validity, independent of the enum conversion.
        /// eMedium_ stays Unknown unless the sub-value has a DataValue, so a converted medium can
        /// still be reported invalid.
        /// </summary>
        private static bool GetChannelMedium (MbusValue mvEnhCh_, out EMedium eMedium_)
        {
            eMedium_ = EMedium.Unknown;
            MbusValue mvMedium;
            bool retVal = GetChannelMedium (mvEnhCh_, out mvMedium);
            if(mvMedium != null && mvMedium.DataValue != null)
            {
                eMedium_ = mvMedium.DataValue.GetEnumValue (default (EMedium), true);
            }
            return retVal;
        }

        private void FillCh0IR (DataItemsSet dataItems_, DataItemCategory category_)
        {
            EMedium medium;
            // Example: with no channel 0 identification, the lookup passes null, giving Unknown
            // and false. A DataItemCh0IR is still added, marked with an invalid medium.
            bool MediumValid = GetChannelMedium (GetEnhancedIdentCh0 (), out medium);
            var CHMedium = DataItemChannelBase.ToChannelMedium (0, medium);
            var DI = new DataItemCh0IR (dataItems_, CHMedium, MediumValid, category_);
            dataItems_.Add (DI);
        }

        private void FillCh1IR (DataItemsSet dataItems_, DataItemCategory category_)
        {
            // Without a channel 1 identification, no assignment item is added for that channel.
            var mvEnhIdentCh1 = GetEnhancedIdentCh1 ();
            if(mvEnhIdentCh1 == null)
                return;
            EMedium medium;
            bool MediumValid = GetChannelMedium (mvEnhIdentCh1, out medium);
            var CHMedium = DataItemChannelBase.ToChannelMedium (1, medium);
            var DI = new DataItemCh1IR (dataItems_, CHMedium, MediumValid, category_);
            dataItems_.Add (DI);
        }

        private void FillCh2IR (DataItemsSet dataItems_, DataItemCategory category_)
        {
            // Without a channel 2 identification, no assignment item is added for that channel.
            var mvEnhIdentCh2 = GetEnhancedIdentCh2 ();
            if(mvEnhIdentCh2 == null)
                return;
            EMedium medium;
            bool MediumValid = GetChannelMedium (mvEnhIdentCh2, out medium);
            var CHMedium = DataItemChannelBase.ToChannelMedium (2, medium);
            var DI = new DataItemCh2IR (dataItems_, CHMedium, MediumValid, category_);
            dataItems_.Add (DI);
        }

        /////////////////////////////////////////////////////////////////////
        /**
        * Fügt kanalspezifische Informationen aus mbusValues_ dataItems_ hinzu
        *
        * \param dataItems_     [out] Sammlung an Dataitems. Enthält die Mediumkonstanten.
        * \param mbusValueIdent_  [in] Sammlung an M-Bus-Werten. Ist mbusValueIdent_ null ist nur das Gerätemedium wichtig!!
        */
        private void FillChannelWithIdentificationInfo (DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            // A null collection is left untouched.
            if(dataItems_ == null)
            {
                return;
            }

            // Wenn mbusValueIdent_ zur Verfügung steht, dann sind die kanalspezifischen Informationen zu nehmen ...
            if(mbusValueIdent_ != null)
            {
                // The identification number is added whenever its sub-value exists. Medium and
                // manufacturer are added only when a MEDIUM sub-value exists, whatever its
                // validity.
                FillIdentificationNumber (dataItems_, mbusValueIdent_);

                // Bestimme das Medium des aktuellen Time-Slots
                MbusValue mvMedium;
                GetChannelMedium (mbusValueIdent_, out mvMedium);
                if(mvMedium != null)
                {
                    FillModuleMedium (dataItems_, mvMedium);
                    FillManufacturerR (dataItems_, mbusValueIdent_);
                }
            }
            // ... andernfalls ist nur die Informationen des Gerätes von Bedeutung
            else
            {
                // Without an identification value, device-level placeholders are used instead.
                FillChannelWithIdentificationInfo (dataItems_);
            }
        }

        /////////////////////////////////////////////////////////////////////
        private static void FillManufacturerR (DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            // A null identification value adds nothing.
            if(mbusValueIdent_ == null)
            {
                return;
            }
            // The manufacturer is taken from the TYPE sub-value, stored as the string form of its
            // DataValue with that sub-value's Valid flag.
            var mvManufacturer = mbusValueIdent_.GetSubValue (MbusConst.EXTCODE_ENHANCED_IDENTIFICATION.TYPE);
            if(mvManufacturer != null)
            {
                var manufacturer = new DataItemManufacturerR (dataItems_.ItemCollection, mvManufacturer.DataValue.ToString (), mvManufacturer.Valid, dataItems_.Category);
                dataItems_.Add (manufacturer);
            }
        }

        /////////////////////////////////////////////////////////////////////
        private void FillModuleMedium (DataItemCollection dataItems_, MbusValue mvDevType_)
        {
            Taldetec.Api.Data.DataItems.DataItem di = null;

            // The medium number is DataValue cast to int, and its validity comes from the
            // sub-value.
            di = new DataItemMediumR (dataItems_.ItemCollection, (int) mvDevType_.DataValue, mvDevType_.Valid, dataItems_.Category);
            dataItems_.Add (di);
        }

        /////////////////////////////////////////////////////////////////////
        private void FillIdentificationNumber (DataItemCollection dataItems_, MbusValue mbusValueIdent_)
        {
            if(mbusValueIdent_ == null)
            {
                return;
            }
            // The identification number is DataValue cast to int, with that sub-value's validity.
            // If the sub-value is missing, nothing is added.
            var mvIdent = mbusValueIdent_.GetSubValue (MbusConst.EXTCODE_ENHANCED_IDENTIFICATION.IDENTIFICATION);
            if(mvIdent != null)
            {
                var di = new DataItemIdentificationNumberIR (dataItems_.ItemCollection, (int) mvIdent.DataValue, mvIdent.Valid, dataItems_.Category);
                dataItems_.Add (di);
            }
        }

        /////////////////////////////////////////////////////////////////////
        /**
        * Alle gerätespezifischen Informationen auslesen
        * dataItems_    [out] Sammlung an Dataitems. Enthält gerätespezifische Informationen.
        */
        private void FillChannelWithIdentificationInfo (DataItemCollection dataItems_)
        {
            // The device fallback adds a zero identification and zero medium, both marked valid,
            // plus the device manufacturer id.
            if(dataItems_ == null)
            {
                return;
            }

            FillModuleIdent (dataItems_);
            FillManufacturerR (dataItems_);
        }

        private void FillManufacturerR (DataItemCollection dataItems_)
        {
            // Always marked valid. The text is the string form of GetManufacturerId's result.
            var diManu = new DataItemManufacturerR (dataItems_.ItemCollection, GetManufacturerId ().ToString (), true, dataItems_.Category);
            dataItems_.Add (diManu);
        }

        private void FillModuleIdent (DataItemCollection dataItems_)
        {
            // Both placeholders use 0 and are flagged valid.
            var diIdent = new DataItemIdentificationNumberIR (dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add (diIdent);
            var diMedium = new DataItemMediumR (dataItems_.ItemCollection, 0, true, dataItems_.Category);
            dataItems_.Add (diMedium);
        }

        /// <summary>
        /// An empty hook for subclasses. It runs after the copied identification items are already
        /// in diChannel_.
        /// </summary>
        protected virtual void FillWithChannel0Data (DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
        }

        protected virtual void FillWithChannel1Data (DataItemsChannel diChannel_, DataItemCategory category_, DataItemCategory secCategory_)
        {
        }

        /// <summary>
        /// The channel 2 hook receives only the channel data category, unlike the channel 0 and 1
        /// hooks.
        /// </summary>
        protected virtual void FillWithChannel2Data (DataItemsChannel diChannel_, DataItemCategory category_)
        {
        }
    }
}
