namespace Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState
{
    /// <summary>
    /// Radio states shown in the header; None is zero so an unset value means no state.
    /// </summary>
    [System.Serializable()]
    public enum RadioStates
    {
        None = 0,
        RadioNotAvailable,
        RadioDisabled,
        RadioEnabled,

        // names the device designs (006) use for the same states
        NoCompatible = RadioNotAvailable,
        Off3 = RadioDisabled,
        AmplitudeShiftKeyingEnabled = RadioEnabled,

    }
}
