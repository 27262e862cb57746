namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Checks of the M-Bus layer; the SND_UD states name it through an alias and call none yet.
    /// </summary>
    public static class MbusChecks
    {
    }
}
