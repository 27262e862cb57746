/*
 * Writes a device's data items to it in a fixed order. WriteSorted stops early if InitializeWrite
 * fails. Otherwise it builds SetsForWriting from WriteData and the current user name, pulls out
 * the user-name and password items, copies the convertor's containers into a remaining list, and
 * calls DoWriteSorted. AddHeadItem and AddTailItem move containers out of that list into head and
 * tail lists. DoWriteSorted writes the user name and password, then the head items one by one,
 * then the remaining telegram values and RAM values as two batches, then the tail items. It skips
 * every later step once a result is neither DefDataOk nor DefNoData.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;

namespace Taldetec.Plugins.Device.Write
{
    public partial class WriteManagerSorted : WriteManager
    {
        /// <summary>
        /// Source of the containers that InitItemsList copies; WriteSorted reads this property, not
        /// its own parameter.
        /// </summary>
        protected DataConvertor DataConvertor { get; set; }
        /// <summary>
        /// Replaced with a new instance on each WriteSorted call.
        /// </summary>
        protected SetsForWriting SetsForWriting { get; private set; }

        /// <summary>
        /// Containers not yet written or moved; items leave this list when they are written singly
        /// or moved to the head or tail list, so they are not written again in the batch steps.
        /// </summary>
        private List<ItemValuesContainer> _remainingItems;
        private List<ItemValuesContainer> _headItems;
        private List<ItemValuesContainer> _tailItems;

        /// <summary>
        /// Escritor a la memoria RAM del micro del equipo
        /// </summary>
        public RamWriterSorted RamWriterSorted { get; set; }

        /// <summary>
        /// Escritor en las direcciones MBus
        /// </summary>
        public MBusWriterSorted MBusWriterSorted { get; set; }

        #region Constructoras

        /// <summary>
        /// Only passes both arguments on to the base class.
        /// </summary>
        public WriteManagerSorted(IWriteMBus writeMBus_, AlbatrosId specializedAlbatrosId_)
            : base(writeMBus_, specializedAlbatrosId_)
        { }

        #endregion

        #region Metodos

        public Condition WriteSorted(DataConvertorSecurity dataConvertor_)
        {
            var answer = MbusCondition.DefDataOk;

            // answer is passed by ref, so on failure the caller gets the condition that
            // InitializeWrite set.
            if (!InitializeWrite(ref dataConvertor_, ref answer))
                return answer;

            SetsForWriting = new SetsForWriting();
            SetsForWriting.Initialize(WriteData, PwdCalculator.UserName);

            var userNameId = GetUsernameId();
            var passwordId = GetPasswordId();

            SetsForWriting.ExtractUserNameAndPassword(userNameId, passwordId);

            // Must run before any AddHeadItem or AddTailItem call, since those read lists that are
            // created here.
            InitItemsList();

            SetupItemsToWrite();

            answer = DoWriteSorted();

            return answer;
        }

        /// <summary>
        /// Agrega un item que se quiere escribir primero, antes que los otros
        /// </summary>
        public bool AddHeadItem(EDataItem dataItemId_)
        {
            // Only a container still in the remaining list can be moved, so asking twice for the
            // same id returns false the second time.
            var wantedContainer = FindContainerById(_remainingItems, dataItemId_);

            if (wantedContainer != null)
            {
                _headItems.Add(wantedContainer);
                _remainingItems.Remove(wantedContainer);
            }
            return wantedContainer != null;
        }

        /// <summary>
        /// Agrega un item que se quiere escribir al final
        /// </summary>
        public bool AddTailItem(EDataItem dataItemId_)
        {
            var wantedContainer = FindContainerById(_remainingItems, dataItemId_);

            if (wantedContainer != null)
            {
                _tailItems.Add(wantedContainer);
                _remainingItems.Remove(wantedContainer);
            }
            return wantedContainer != null;
        }

        protected void InitItemsList()
        {
            // Takes a shallow copy, so removing containers here leaves the convertor's own
            // collection unchanged.
            _remainingItems = new List<ItemValuesContainer>(DataConvertor.ItemValuesContainer);

            var count = _remainingItems.Count;
            // Both lists get the full count as capacity because at most every container can be
            // moved into one of them.
            _headItems = new List<ItemValuesContainer>(count);
            _tailItems = new List<ItemValuesContainer>(count);
        }

        private ItemValuesContainer FindContainerById(List<ItemValuesContainer> list_, EDataItem dataItemId_)
        {
            // Returns the first match by id, or null if none matches.
            var container = list_.FirstOrDefault(cont_ => cont_.DataItem.Id == dataItemId_);
            return container;
        }

        private Condition ProcessDeviceNameAndPassword()
        {
            var answer = MbusCondition.DefDataOk;

            // If no user name is to be written, its container stays in the remaining list and is
            // written by the batch steps.
            if (SetsForWriting.HasUserNameToWrite)
            {
                answer = DoWriteUserName();
            }

            // The password is attempted only if the user-name step succeeded or was skipped; with
            // neither to write the result stays DefDataOk.
            if ((Equals(answer, MbusCondition.DefDataOk) ||
                 Equals(answer, MbusCondition.DefNoData)) &&
                SetsForWriting.HasPasswordToWrite)
            {
                answer = DoWritePassword();
            }

            return answer;
        }

        private Condition DoWriteUserName()
        {
            // A missing container is reported as DefDataNotOk rather than being skipped.
            var itemValuesContainer = FindContainerById(_remainingItems, GetUsernameId());
            if (itemValuesContainer == null)
                return MbusCondition.DefDataNotOk;

            // The container is removed before the write, so a failed write is not retried in the
            // later batches.
            _remainingItems.Remove(itemValuesContainer);
            // Only the container's first MBus value is written.
            var answer = RamWriterSorted.WriteSingleItem(itemValuesContainer.MBusValues[0]);

            if ((Equals(answer, MbusCondition.DefDataOk) ||
                 Equals(answer, MbusCondition.DefNoData)))
            {
                // On success the calculator takes the new user name, and the related items are
                // marked as saved on the device.
                PwdCalculator.UserName = SetsForWriting.CurrentUserName;
                SetDevSaved(ReadData, SetsForWriting.ItemsWriteUser);
            }
            return answer;
        }

        private Condition DoWritePassword()
        {
            var itemValuesContainer = FindContainerById(_remainingItems, GetPasswordId());
            if (itemValuesContainer == null)
                return MbusCondition.DefDataNotOk;

            // Removed before writing, as in DoWriteUserName, and again only the first value is
            // written.
            _remainingItems.Remove(itemValuesContainer);
            var answer = RamWriterSorted.WriteSingleItem(itemValuesContainer.MBusValues[0]);

            if ((Equals(answer, MbusCondition.DefDataOk) ||
                 Equals(answer, MbusCondition.DefNoData)))
            {
                PwdCalculator.UserPassword = SetsForWriting.CurrentUserPassword;
                SetDevSaved(ReadData, SetsForWriting.ItemsWritePwd);
            }
            return answer;
        }

        private void SetDevSaved(DataItemsSet itemsAll_, DataItemCollection itemsSaved_)
        {
            // A null or empty collection marks nothing.
            if (itemsSaved_ == null ||
                itemsSaved_.Count <= 0)
                return;

            foreach (var itemSaved in itemsSaved_)
            {
                SetDevSaved(itemsAll_, itemSaved);
            }
        }

        private void SetDevSaved(DataItemsSet itemsAll_, DataItem itemSaved_)
        {
            if (itemSaved_ == null)
                return;

            DataItemValueBase itemSavedValue;
            itemSavedValue = itemSaved_ as DataItemValueBase;
            // Only items that are DataItemValueBase and Valid are flagged; other kinds are
            // ignored.
            if (itemSavedValue != null &&
                itemSavedValue.Valid)
            {
                itemSavedValue.DevSaved = true;
            }

            if (itemsAll_ != null)
            {
                // The matching entry in the full set, found by id, is flagged as well when it is a
                // separate, valid object.
                itemSavedValue = itemsAll_.Find<DataItemValueBase>(itemSaved_.Id, false);
                if (!ReferenceEquals(itemSavedValue, itemSaved_) &&
                    itemSavedValue != null &&
                    itemSavedValue.Valid)
                {
                    itemSavedValue.DevSaved = true;
                }
            }
        }

        protected Taldetec.Api.Threading.Condition WriteHeadItems()
        {
            var answer = MbusCondition.DefDataOk;
            // Every head item is tried even after one fails; the result is the first failing
            // condition. Example: A ok, B fails with X, C fails with Y gives X.
            foreach (var itemValuesContainer in _headItems)
            {
                Taldetec.Api.Threading.Condition localAnswer;
                if (!WriteSingleContainerItem(itemValuesContainer, out localAnswer))
                {
                    if (Equals(answer, MbusCondition.DefDataOk) ||
                        Equals(answer, MbusCondition.DefNoData))
                    {
                        answer = localAnswer;
                    }
                }
            }
            return answer;
        }

        protected Taldetec.Api.Threading.Condition WriteTailItems()
        {
            var answer = MbusCondition.DefDataOk;
            // Same rule as WriteHeadItems: every tail item is tried and the first failure is kept.
            foreach (var itemValuesContainer in _tailItems)
            {
                Taldetec.Api.Threading.Condition localAnswer;
                if (!WriteSingleContainerItem(itemValuesContainer, out localAnswer))
                {
                    if (Equals(answer, MbusCondition.DefDataOk) ||
                        Equals(answer, MbusCondition.DefNoData))
                    {
                        answer = localAnswer;
                    }
                }
            }
            return answer;
        }

        protected Taldetec.Api.Threading.Condition WriteRemainingTelegramItems()
        {
            // Head, tail, user-name and password containers are already out of the remaining list,
            // so only the rest are sent here.
            var itemsToWrite = GetRemainingTelegramItems();

            var mbusValues = GetTelegramValues(itemsToWrite);

            var answer = MBusWriterSorted.WriteItems(mbusValues);

            return answer;
        }

        private List<MbusValue> GetTelegramValues(List<ItemValuesContainer> itemsToWrite_)
        {
            // Flattens all values and keeps only telegram values, one per MemName in container
            // order. Example: containers holding values for MemNames X, Y and then X yield [X from
            // the first container, Y].
            var answer = itemsToWrite_
                               .SelectMany(cont => cont.MBusValues, (cont, val) => new { cont, val })
                               .Where(s => s.val.IsTelegramValue)
                               .Select(s => s.val)
                               .GroupBy(mv_ => mv_.MemName)
                               .Select(mvg_ => mvg_.First())
                               .Distinct()
                               .ToList();

            return answer;
        }

        private List<ItemValuesContainer> GetRemainingTelegramItems()
        {
            // A container with both RAM and telegram values is selected here and again in
            // GetRemainingRamItems, but each batch takes only its own kind of value.
            var answer = _remainingItems
                            .Where(cont => cont.HasTelegramValue)
                            .Distinct()
                            .ToList();
            return answer;
        }

        protected Taldetec.Api.Threading.Condition WriteRemainingRamItems()
        {
            var itemsToWrite = GetRemainingRamItems();

            var mbusValues = GetRamValues(itemsToWrite);

            var answer = RamWriterSorted.WriteItems(mbusValues);

            return answer;
        }

        private List<MbusValue> GetRamValues(List<ItemValuesContainer> itemsToWrite_)
        {
            // Same flatten-and-dedupe as GetTelegramValues, keeping RAM values and the first value
            // for each MemName.
            var answer = itemsToWrite_
                                .SelectMany(cont => cont.MBusValues, (cont, val) => new { cont, val })
                                .Where(s => s.val.IsRamValue)
                                .Select(s => s.val)
                                .GroupBy(mv_ => mv_.MemName)
                                .Select(mvg_ => mvg_.First())
                                .Distinct()
                                .ToList();
            return answer;
        }

        private List<ItemValuesContainer> GetRemainingRamItems()
        {
            var answer = _remainingItems
                            .Where(cont => cont.HasRamValue)
                            .Distinct()
                            .ToList();
            return answer;
        }

        #endregion

        #region SendInstallationTelegrams

        public Taldetec.Api.Threading.Condition SendInstallationTelegrams()
        {
            var answer = MbusCondition.DefDataOk;

            // Starts null and is passed by ref so that InitializeWrite can assign it before
            // WriteTelegram reads its Items.
            DataConvertorSecurity dataConvertor = null;

            if (!InitializeWrite(ref dataConvertor, ref answer))
                return answer;

            answer = WriteTelegram(dataConvertor);

            return answer;
        }

        #endregion

        private Condition WriteTelegram(DataConvertorSecurity dataConvertor_)
        {
            var memBlocksList = new List<MemoryBlock>();
            DevMemory.GetModified(ref memBlocksList);

            // Sends every item of the convertor in one telegram batch, with no head, tail or
            // credential ordering.
            var mbusValues = dataConvertor_.Items.ToList();

            var answer = MBusWriterSorted.WriteItems(mbusValues);

            return answer;
        }

        public virtual Taldetec.Api.Threading.Condition DoWriteSorted()
        {
            // The RAM writer is prepared once, before the first RAM write, which may be the user
            // name.
            PrepareRamWriter();

            // sacamos usuario y password

            var answer = ProcessDeviceNameAndPassword();

            if (Equals(answer, MbusCondition.DefDataOk) ||
                Equals(answer, MbusCondition.DefNoData))
            {
                // Each later step runs only while the result so far is DefDataOk or DefNoData; the
                // first other condition is returned unchanged.
                answer = WriteHeadItems();
            }

            if (Equals(answer, MbusCondition.DefDataOk) ||
                Equals(answer, MbusCondition.DefNoData))
            {
                answer = WriteRemainingTelegramItems();
            }

            if (Equals(answer, MbusCondition.DefDataOk) ||
                Equals(answer, MbusCondition.DefNoData))
            {
                answer = WriteRemainingRamItems();
            }

            if (Equals(answer, MbusCondition.DefDataOk) ||
                Equals(answer, MbusCondition.DefNoData))
            {
                answer = WriteTailItems();
            }

            return answer;
        }

        private void PrepareRamWriter()
        {
            RamWriterSorted.Prepare();
        }

        private bool WriteSingleContainerItem(ItemValuesContainer itemValuesContainer_, out Taldetec.Api.Threading.Condition answer_)
        {
            // A container with neither RAM nor telegram values goes to WriteSpecialItem along with
            // ReadData.
            if (IsSpecialItem(itemValuesContainer_))
            {
                return WriteSpecialItem(ReadData, itemValuesContainer_, out answer_); 
            }
            
            answer_ = MbusCondition.DefDataOk;
            // Each value goes to the RAM writer if it is a RAM value, otherwise to the MBus
            // writer; all values are written and the first failure is kept.
            foreach (var mbusValue in itemValuesContainer_.MBusValues)
            {
                Taldetec.Api.Threading.Condition currentAnswer;
                if (mbusValue.IsRamValue)
                {
                    currentAnswer = RamWriterSorted.WriteSingleItem(mbusValue);
                }
                else
                {
                    currentAnswer = MBusWriterSorted.WriteSingleItem(mbusValue);
                }

                if (Equals(answer_, MbusCondition.DefDataOk) ||
                    Equals(answer_, MbusCondition.DefNoData))
                {
                    answer_ = currentAnswer;
                }
            }

            // True when the kept result is DefDataOk or DefNoData, so a DefNoData write still
            // counts as success.
            return Equals(answer_, MbusCondition.DefDataOk) ||
                   Equals(answer_, MbusCondition.DefNoData);
        }

        private bool IsSpecialItem(ItemValuesContainer itemValuesContainer_)
        {
            // A container with no MBus values at all also counts as special.
            return !itemValuesContainer_.HasRamValue &&
                   !itemValuesContainer_.HasTelegramValue;
        }
    }
}
