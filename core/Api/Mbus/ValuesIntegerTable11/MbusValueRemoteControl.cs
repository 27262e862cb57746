/*
 * Represents a remote control value as an integer without a unit; it only adds a name and an
 * object id to MbusValueIntegerNoMeasureUnit.
 */
namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
    public class MbusValueRemoteControl : MbusValueIntegerNoMeasureUnit
    {
        /// <summary>
        /// The byte size and raw value go straight to the base constructor.
        /// </summary>
        public MbusValueRemoteControl(int sizeInBytes, int dataValue)
            : base(sizeInBytes, dataValue)
        {
        }

        //=============================================

        #region overridings

        public override string Name
        {
            get
            {
                return "RemoteControl";
            }
        }

        public override MbusConst.EOBJECT_ID Id
        {
            get
            {
                return MbusConst.EOBJECT_ID.RemoteControl;
            }
        }
        #endregion
    }
}
