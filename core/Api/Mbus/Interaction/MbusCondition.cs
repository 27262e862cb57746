/*
 * Extends the threading Condition type with three M-Bus condition type codes for subclasses. It
 * also adds three shared predefined condition instances, which the static initializer builds once.
 */
using System;
using Taldetec.Api.Threading;
using Taldetec.Api.Threading.Local;

namespace Taldetec.Api.Mbus.Interaction {
    public class MbusCondition : Condition {
        #region predefined conditions
        #region condition types
        protected const EConditionType NO_DATA = (EConditionType)101;
        protected const EConditionType DATA_OK = (EConditionType)102;
        protected const EConditionType DATA_NOT_OK = (EConditionType)103;
        #endregion // condition types

        public static readonly Condition DefNoData = new SlaveAnswerNoData();
        public static readonly Condition DefDataOk = new SlaveAnswerDataOk();
        public static readonly Condition DefDataNotOk = new SlaveAnswerDataNotOk();
#endregion // predefined conditions

        /// <summary>
        /// Protected, so only subclasses create conditions; the id goes to Condition unchanged.
        /// </summary>
        protected MbusCondition(Enum id_ ) : base(id_) {}
    }
}
