namespace Taldetec.Api.Threading.Local
{
    using Taldetec.Api.Mbus.Interaction;

    /// <summary>
    /// The slave answered without user data.
    /// </summary>
    public class SlaveAnswerNoData : MbusCondition
    {
        public SlaveAnswerNoData()
            : base(NO_DATA)
        {
        }

        public override string ToString()
        {
            return "Slave answer: no data, " + base.ToString();
        }
    }

    /// <summary>
    /// The slave answered as expected.
    /// </summary>
    public class SlaveAnswerDataOk : MbusCondition
    {
        public SlaveAnswerDataOk()
            : base(DATA_OK)
        {
        }

        public override string ToString()
        {
            return "Slave answer: data ok, " + base.ToString();
        }
    }

    /// <summary>
    /// The slave did not answer, or not as expected.
    /// </summary>
    public class SlaveAnswerDataNotOk : MbusCondition
    {
        public SlaveAnswerDataNotOk()
            : base(DATA_NOT_OK)
        {
        }

        public override string ToString()
        {
            return "Slave answer: data not ok, " + base.ToString();
        }
    }
}
