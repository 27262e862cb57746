/*
 * Enum data item tied to one bit position, whose value setter acts only on real changes. When a
 * new value alters ItemValue, it refreshes UI dependencies and referenced value checkers and, if
 * the owner is an integer container, rebuilds that container's combined value. Subclasses decide
 * when the bit counts as set through IsSet and IsSet2; the ForDevice variants return those by
 * default, so a subclass can change what is sent to the device without changing what is shown.
 */
using System;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems
{
    [Serializable]
    public abstract class DataItemBitEnum : DataItemEnum, IDataItemBit
    {
        private int _bitPosition;
        
        protected DataItemBitEnum(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, System.Enum value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            _bitPosition = bitPosition_;
        }

        public override object Value
        {
            set
            {
                // Read before the base setter runs, so that assigning an unchanged value skips all
                // follow-up work.
                int valueOld = ItemValue;
                base.Value = value;
                if (valueOld != ItemValue)
                {
                    UpdateUiDependency();
                    UpdateReferencedValueCheckers();
                    var cont = Owner as DataItemContainerInteger;
                    if (cont != null)
                    {
                        cont.CreateValue();             // Keep the correct values within a compound data item (needed to avoid int32 overflow during the later gui update)
                    }
                }
            }
        }

        public int BitPosition
        {
            get
            {
                return _bitPosition;
            }
        }

        public abstract bool IsSet { get; }

        public virtual bool IsSetForDevice
        {
            get
            {
                return IsSet;
            }
        }

        public abstract bool IsSet2 { get; }

        public virtual bool IsSet2ForDevice
        {
            get
            {
                return IsSet2;
            }
        }
    }
}
