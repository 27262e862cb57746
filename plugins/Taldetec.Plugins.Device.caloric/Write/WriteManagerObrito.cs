/*
 * Write manager for this plugin, built on WriteManagerSorted with an AlbatrosIdCaloric. It hands
 * InitializeWrite to the injected IWriteInitCaloric and stores the resulting converter in two
 * places. SetupItemsToWrite is overridden with an empty body.
 */
using  Taldetec.Api.Data.DataItems;
using  Taldetec.Api.Threading;
using  Taldetec.Plugins.Device.Interaction;
using  Taldetec.Plugins.Device.Data;
using  Taldetec.Plugins.Device.caloric.WriteConvertors;
using  Taldetec.Plugins.Device.Write;


namespace Taldetec.Plugins.Device.caloric.Write
{
//==================================================================================================
public class WriteManagerCaloric : WriteManagerSorted
{
    /// <summary>
    /// Set once in the constructor; every InitializeWrite call is delegated to it.
    /// </summary>
    private readonly IWriteInitCaloric _writeInitObrito;
    //--------------------------------------------------------------------------------------------------
    public WriteManagerCaloric(IWriteMBus writeMBus_, IWriteInitCaloric writeInitObrito_) : base(writeMBus_, new AlbatrosIdCaloric())
    {
        _writeInitObrito    = writeInitObrito_;
    }
    //--------------------------------------------------------------------------------------------------
    protected override bool InitializeWrite(ref DataConvertorSecurity dataConvertor_, ref Condition answer_)
    {
        // The as cast gives null when the converter is not a DataConvertorCaloricWriteParamData,
        // and that null is passed on to the initialiser.
        DataConvertorCaloricWriteBase dataConvertor = dataConvertor_ as DataConvertorCaloricWriteParamData;
        bool temp = _writeInitObrito.InitializeWrite(ref dataConvertor, ref answer_);
            // The converter returned by the initialiser is kept on the manager and also written
            // back through the ref parameter.
            DataConvertor = dataConvertor;

        dataConvertor_ = dataConvertor;
        return temp;
    }
    //--------------------------------------------------------------------------------------------------
    public override void SetupItemsToWrite()
    {
    }
    //--------------------------------------------------------------------------------------------------
}
}
