/*
 * Base for telegram user data, holding a list of decoded M-Bus values. The constructor creates the
 * value list first and hands that same list to a data record header, so values the header adds
 * appear in MbusValues. The indexer, ValuesCount, GetList, AddToValues and GetIdSequence all read
 * that list. Subclasses supply the command Id.
 */
namespace Taldetec.Api.Mbus
{
    using System.Collections.Generic;

    using Taldetec.Api.Exception;
    using Taldetec.Api.Tools;

    /// <summary>
    ///     <para>
    ///         Represents a DIF/VIF structure within the DataRecord of Event A06ndSignal A07nd Reply A08nd Telegrams. 
    ///     </para>
    /// </summary>
    public abstract class MbusTelegramUserData : MbusRWItemBase
    {
        #region Fields

        protected readonly MbusDataRecordHeader dataRecordHeader;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     <para>
        ///         Initializes new instance of MbusTelegramUserData.
        ///     </para>
        /// </summary>
        /// <param name="length_"></param>
        protected MbusTelegramUserData(byte length_)
        {
            this.MbusValues = new MbusValuesList();
            // The header receives the list created on the line above, so the list must exist
            // before the header is built.
            this.dataRecordHeader = new MbusDataRecordHeader(MbusValueCreator.EMode.Default, this.MbusValues);
            this.Length = length_;
        }

        #endregion

        #region Properties

        public abstract EMbusCommand Id { get; }

        public MbusValue this[int idx_]
        {
            get
            {
                return this.MbusValues[idx_];
            }
        }

        /// <summary>
        ///     <para>
        ///         Spezifiziert, ob diese Klasse mit Sub-Datenelementen gefüllt sein kann.
        ///     </para>
        /// </summary>
        /// <remarks>
        ///     Überlagert Eigenschaft der Basisklasse.
        /// </remarks>
        public override bool IsDataContainer
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gibt die Anzahl der Werte wieder.
        /// </summary>
        public int ValuesCount
        {
            get
            {
                return this.MbusValues.Count;
            }
        }

        public byte Length { get; protected set; }

        public MbusValuesList MbusValues { get; protected set; }


        #endregion

        #region Methods

        /// <summary>
        /// Appends each of this item's values to the given list in order, passing true as the
        /// second argument of Add.
        /// </summary>
        public virtual void AddToValues(MbusValuesList mbusValues_)
        {
            foreach (MbusValue mbusValue in this.MbusValues.Items)
            {
                mbusValues_.Add(mbusValue, true);
            }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            return this.MbusValues.Items;
        }

        /// <summary>
        /// Returns one Id per value in list order, using EOBJECT_ID.Default for null entries. When
        /// there are no values it returns null rather than an empty array.
        /// </summary>
        public MbusConst.EOBJECT_ID[] GetIdSequence()
        {
            MbusConst.EOBJECT_ID[] idSequence = null;

            if (this.MbusValues != null && this.MbusValues.Count > 0)
            {
                idSequence = new MbusConst.EOBJECT_ID[this.MbusValues.Count];

                int idx = 0;
                foreach (MbusValue mbusValue in this.MbusValues.Items)
                {
                    if (mbusValue != null)
                    {
                        idSequence[idx] = mbusValue.Id;
                    }
                    else
                    {
                        idSequence[idx] = MbusConst.EOBJECT_ID.Default;
                    }
                    idx++;
                }
            }

            return idSequence;
        }

        /// <summary>
        /// Traces only values marked invalid. A null or empty prefix becomes "add", and the value
        /// is formatted twice, once as text and once as hex.
        /// </summary>
        public void LogInvalidValue(MbusValue value_, string sPrefix_ = null)
        {
            if (value_ != null && !value_.Valid)
            {
                if (string.IsNullOrEmpty(sPrefix_))
                {
                    sPrefix_ = "add";
                }

                ComTrace.WriteFormat("+++{0} {1}=0x{1:X}, valid={2}",
                                     sPrefix_,
                                     value_,
                                     value_.Valid);
            }
        }
        #endregion
    }
}
