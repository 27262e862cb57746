using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.water
{
    /// <summary>
    /// The action ids the water execs report their steps under.
    /// </summary>
    public static class DefaultEAction
    {
        #region fields

        public const EAction ReadAllWater = EAction.MAIN_ACTION_READ;
        public const EAction ReadParameterizingWater = EAction.PARAM_ACTION_READ;
        public const EAction ProduceReadAllWater = EAction.MAIN_ACTION_READ;
        public const EAction CreateDefaultSettingsWater = EAction.DEVICE_DEF_SETTINGS;

        #endregion
    }
}
