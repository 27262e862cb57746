/*
 * Fills a write data set with factory default settings for a caloric device: error reset, cut-off
 * date, summer/winter analysis, device configuration bits, algorithm weighting factors and radio
 * parameters. DoWork runs SetDefaultSettings, which builds a DeviceConfigurationCaloric from
 * device memory, the M-Bus value map and WriteData, then resets each area in a fixed order. Each
 * value lands in WriteData through one of the Set* helpers, which either update an existing item
 * or add a new one. ReadData and WriteData must be assigned before DoWork runs, because the
 * helpers dereference them.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Threading;
using Taldetec.Data;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.WriteConvertors;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.DataW;
using Taldetec.Plugins.Device.Transformers;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.caloric.Transformers {
    /// <summary>
    /// Acts as the DevDefaultSettings interaction. Its results are the items it adds to or changes
    /// in WriteData; it returns nothing itself.
    /// </summary>
    class DeviceCaloricCreateDefaultSettings : DeviceCaloricInteraction, IPrepareData {
        DeviceConfigurationCaloric _devConfig;
        /// <summary>
        /// Built once in the constructor with two zero arguments and only handed to
        /// DefaultSettingsRadioStuff when the radio defaults are applied.
        /// </summary>
        readonly DataConvertorCaloricWriteDefaultSettings _dummyDataConvertor;
        /// <summary>
        /// Replaced on every ResetRadioSettings call, so it only holds the helper from the latest
        /// run.
        /// </summary>
        DefaultSettingsRadioStuff _stdParamRadioStuff;

        public DeviceCaloricCreateDefaultSettings(Taldetec.Plugins.Device.Interaction.InteractionData interaction_)
            : base(EAction.DevDefaultSettings, interaction_) {
            _dummyDataConvertor = new DataConvertorCaloricWriteDefaultSettings(DevMemory, ValuesMapMBus, 0, 0);
        }

        /// <summary>
        /// The getter is private, so callers can only supply the set. If it is the same object as
        /// WriteData, the helpers skip the category lookup.
        /// </summary>
        public DataItemsSet ReadData {
            private get;
            set;
        }

        /// <summary>
        /// Target of every default written here; the helpers both search it and add to it, so it
        /// must not be null.
        /// </summary>
        public DataItemsSet WriteData {
            private get;
            set;
        }

        protected override void InteractionReady() { }

        /// <summary>
        /// Ignores sender_ and evArgs_ and does all its work synchronously inside this call.
        /// </summary>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_) {
            SetDefaultSettings();
        }

        void SetDefaultSettings() {
            // Must be built first, because the dual-sensor and radio resets read its validity
            // flags and conversion methods.
            _devConfig = new DeviceConfigurationCaloric(DevMemory, ValuesMapMBus, WriteData);

            ResetError(1);
            ResetCutOffDate(WriteData);
            ResetSummerWinterAnalyse();
            ResetDualSensor();
            ResetRadioSettings();
        }

        void ResetRadioSettings() {
            _stdParamRadioStuff = new DefaultSettingsRadioStuff(_devConfig, _dummyDataConvertor);
            _stdParamRadioStuff.RadioStuffSetToDefault(false);
        }

        /// <summary>
        /// Only constructs the command object and keeps no reference to it; nothing is added to
        /// WriteData here.
        /// </summary>
        void ResetError(byte svcSmd_) {
            new MbusValueServiceCommand(0, svcSmd_, null);
        }

        void ResetSummerWinterAnalyse() {
            SetSummerWinterAnalyseIW(0);
        }

        /// <summary>
        /// Dual sensor is allowed only when the algorithm settings are valid and the configuration
        /// allows it. Configuration bits are written only for a valid configuration. Algorithm 20X
        /// takes precedence: the early return means WHE factors are never written when both flags
        /// are set.
        /// </summary>
        void ResetDualSensor() {
            bool dualSensorAllowed = false;
            if (_devConfig.IsAlgSettingsValid && _devConfig.IsDualSensorAllowed) {
                dualSensorAllowed = true;
            }
            if (_devConfig.IsDevConfigValid) {
                GenDeviceConfig(dualSensorAllowed);
            }

            if (_devConfig.IsAlgorithm20X) {
                GenAlgorithm20X(dualSensorAllowed);
                return;
            }

            if (_devConfig.IsAlgorithmWHE) {
                GenAlgorithmWHE(dualSensorAllowed);
            }
        }

        /// <summary>
        /// Starts from the current bits and forces a fixed pattern. For example, 257 becomes 3712
        /// after setting 128, 1024, 512 and 2048 and clearing 1 and 256. It becomes 3714 with dual
        /// sensor, and 7810 if the WHE algorithm is also active.
        /// </summary>
        void GenDeviceConfig(bool dualSensorAllowed_) {
            int devConfigBits = _devConfig.DevConfigBits;

            devConfigBits |= 128;
            devConfigBits |= 1024;
            devConfigBits |= 512;

            devConfigBits |= 2048;
            devConfigBits &= ~1;
            devConfigBits &= ~256;

            if (dualSensorAllowed_) {
                devConfigBits |= 2;
            }

            if (_devConfig.IsAlgorithmWHE) {
                devConfigBits |= 4096;
            }

            SetDeviceConfigurationBitsContainerIW(devConfigBits);

        }

        void GenAlgorithm20X(bool dualSensorAllowed_) {
            int k20Value;
            // Only one of two fixed K20x values is written: 60 with dual sensor allowed, 26
            // otherwise.
            if (dualSensorAllowed_) {
                k20Value = 60;
            }
            else {
                k20Value = 26;
            }

            SetWeightingFactorK20xW(k20Value);
        }

        void GenAlgorithmWHE(bool dualSensorAllowed_) {

            // Runs first and throws if the algorithm settings are invalid, so in that case neither
            // Kchf nor Kc is written.
            WriteKqValue(1000, dualSensorAllowed_);

            int kc;
            //single brc=128
            //dual    brc=250
            kc = 128;
            // The non-short-circuit & evaluates both operands. kc becomes 250 only when no far
            // sensor is present and dual sensor is allowed; otherwise it stays 128.
            if (!_devConfig.IsFarSensorPresent & dualSensorAllowed_) {
                kc = 250;
            }

            // Kchf is fixed at 128, and the same 128 is passed to WriteKcValue so the Kc
            // conversion uses the Kchf just written.
            WriteKchfValue(128);
            WriteKcValue(kc, 128);

        }

        /// <summary>
        /// Writes a pair of items: the raw BCD input goes into the W item and the converted value
        /// into the IW item. Throws ArgumentException before writing anything if the algorithm
        /// settings are invalid.
        /// </summary>
        void WriteKqValue(int kqBcdValue_, bool isDualSensor_) {
            if (!_devConfig.IsAlgSettingsValid) {
                throw new ArgumentException("IsAlgSettingsValid");
            }

            SetWeightingFactorKqW(kqBcdValue_);
            int kqValue = _devConfig.Convert2KqValue(kqBcdValue_, isDualSensor_);
            SetWeightingFactorKqIW(kqValue);

        }

        /// <summary>
        /// Same W/IW pairing as Kq, but with no validity check and no dual-sensor input to the
        /// conversion.
        /// </summary>
        void WriteKchfValue(int kchfBCDValue_) {

            SetWeightingFactorKchfW(kchfBCDValue_);
            int kchfValue = _devConfig.Convert2KchfValue(kchfBCDValue_);
            SetWeightingFactorKchfValueIW(kchfValue);
        }

        void WriteKcValue(int kcBcdValue_, int kchfBcdValue_) {
            SetWeightingFactorKcW(kcBcdValue_);
            // The stored Kc value is derived from both the Kc and Kchf BCD inputs through
            // Convert2KqDivValue.
            int kcValue = _devConfig.Convert2KqDivValue(kcBcdValue_, kchfBcdValue_);
            SetWeightingFactorKcValueIW(kcValue);
        }

        /// <summary>
        /// Pattern shared by all Set* helpers: update the item in WriteData if present, otherwise
        /// create one. The new item takes its category from the matching ReadData item when the
        /// sets differ; the category stays null when the sets are the same object or ReadData lacks
        /// the item.
        /// </summary>
        void SetWeightingFactorKcValueIW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKcValue);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                // ReadData is dereferenced only on this path, so it may be null only when
                // WriteData already holds the item.
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKcValue);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }

                dataItemValue = new DataItemWeightingFactorKcValueIW(null,
                   value_,
                   true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }
        }

        /// <summary>
        /// Creates a DataItemCaloricDeviceConfigurationIW under the
        /// DeviceConfigurationBitsContainer key when no item exists yet.
        /// </summary>
        void SetDeviceConfigurationBitsContainerIW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.DeviceConfigurationBitsContainer);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.DeviceConfigurationBitsContainer);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }

                dataItemValue = new DataItemCaloricDeviceConfigurationIW(null,
                  value_,
                  true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }
        }

        /// <summary>
        /// Called only from GenAlgorithm20X, so this item is written only for devices using that
        /// algorithm.
        /// </summary>
        void SetWeightingFactorK20xW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorK20xW);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorK20xW);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }
                dataItemValue = new DataItemWeightingFactorK20xW(null, value_,
                    true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }
        }

        /// <summary>
        /// Called with 0 by ResetSummerWinterAnalyse. The value is written whatever the
        /// configuration flags say.
        /// </summary>
        void SetSummerWinterAnalyseIW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.SummerWinterAnalyse);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.SummerWinterAnalyse);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }
                dataItemValue = new DataItemSummerWinterAnalyseIW(null, value_,
                    true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }

        }

        /// <summary>
        /// Holds the BCD Kq input, 1000 in this flow. Its converted value goes into the separate Kq
        /// IW item.
        /// </summary>
        void SetWeightingFactorKqW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKq);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKq);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }

                dataItemValue = new DataItemWeightingFactorKqW(null, value_,
                  true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }

        }

        /// <summary>
        /// Holds the BCD Kchf input, always 128 in this flow.
        /// </summary>
        void SetWeightingFactorKchfW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKchfW);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKchfW);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }

                dataItemValue = new DataItemWeightingFactorKchfW(null, value_,
                  true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }

        }

        /// <summary>
        /// Holds the output of Convert2KchfValue, not the BCD input stored in the Kchf W item.
        /// </summary>
        void SetWeightingFactorKchfValueIW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKchfValue);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKchfValue);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }
                dataItemValue = new DataItemWeightingFactorKchfValueIW(null, value_,
                      true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }
        }

        /// <summary>
        /// Holds the BCD Kc input, 128 or 250 depending on the sensor checks in GenAlgorithmWHE.
        /// </summary>
        void SetWeightingFactorKcW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKcW);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKcW);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }
                dataItemValue = new DataItemWeightingFactorKcW(null, value_,
                   true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }

        }

        /// <summary>
        /// Holds the output of Convert2KqValue, which depends on whether dual sensor is allowed, so
        /// the same BCD 1000 can give different stored values.
        /// </summary>
        void SetWeightingFactorKqIW(int value_) {
            DataItemValueBase dataItemValue = WriteData.Find(EDataItem.WeightingFactorKqIW);

            if (dataItemValue == null) {
                DataItemCategory dataItemCategory = null;
                if (ReferenceEquals(ReadData, WriteData) == false) {
                    DataItemValueBase readDataItemValue = ReadData.Find(EDataItem.WeightingFactorKqIW);
                    if (readDataItemValue != null) {
                        dataItemCategory = readDataItemValue.Category;
                    }
                }

                dataItemValue = new DataItemWeightingFactorKqIW(null, value_,
                     true, dataItemCategory);
                WriteData.Add(dataItemValue);
            }
            else {
                dataItemValue.Value = value_;
            }

        }


    }
}
