using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.module.Data
{
    /// <summary>
    /// DataId of the item sets the clear errors queue takes from its steps: the state read before
    /// the write and the state written.
    /// </summary>
    public static class ModuleGuiDataIds
    {
        #region fields

        public const int StateData = (int)EDataType.W;
        public const int StateWrite = (int)EDataType.Wp;

        #endregion
    }
}
