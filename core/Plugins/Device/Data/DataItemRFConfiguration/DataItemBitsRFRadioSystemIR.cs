/*
 * A radio-system item variant whose public constructor uses id RF_CONFIGURATION, while the
 * protected one lets derived types choose another id. It reports its own PropertyName and
 * registers a UI dependency on RFConfigByte2, so radio-mode changes reach it.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using System;


namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    #pragma warning disable 219, 169, 414 // Unused variable, field, assignment

    [Serializable]
    // ReSharper disable TypeNameIsConfusingWithIdentifier
    public class DataItemBitsRFRadioSystemIR : DataItemBitsRFRadioSystem
    {
        // ReSharper restore TypeNameIsConfusingWithIdentifier
        // ReSharper disable once UnusedMember.Local
        #region constructors

        private DataItemBitsRFRadioSystemIR() : this(null, ERadioSystem.None, false, null) { }


        /// <summary>
        /// Fixes the id to EDataItem.RF_CONFIGURATION.
        /// </summary>
        public DataItemBitsRFRadioSystemIR(
            DataItemCollection itemCollection_,
            ERadioSystem       value_,
            bool               isValid_,
            DataItemCategory   category_)
            :  base(itemCollection_, EDataItem.RF_CONFIGURATION, value_, isValid_, category_)
        { }


        /// <summary>
        /// Derived types can pass their own id and keep this class's property name and dependency.
        /// </summary>
        protected DataItemBitsRFRadioSystemIR(
            DataItemCollection itemCollection_,
            EDataItem          id_,
            ERadioSystem       value_,
            bool               isValid_,
            DataItemCategory   category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        { }
        #endregion


        public override string PropertyName
        {
            // A fixed literal naming this class, not derived from the runtime type, so subclasses
            // return it unless they override it.
            get { return "DataItemBitsRFRadioSystemIR"; }
        }


        /// <summary>
        /// Registers under this item's Id, which is RF_CONFIGURATION unless the protected
        /// constructor supplied another.
        /// </summary>
        public override void AddUiDependency()
        {
            AddUiDependency(EDataItem.RFConfigByte2, Id);
        }
    }
}
