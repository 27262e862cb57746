using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Common
{
    /// <summary>
    /// Text table of the common device design; Mlid names the ids of its device mask messages.
    /// Ids that other texts of the program already use for the same text are taken over; the
    /// others are ids of their own.
    /// </summary>
    public class ml : MultiLangBase<ml>
    {
        public enum Mlid
        {
            ml_ReadingDeviceData = 14,
            ml_ReadFromDbSucceed = 74,
            ml_ConfigProblemsOccurred = 109,
            ml_ReadOutChangesWillLost = 564,
            ml_Ask = 1255,
            ml_TheStdParamInitWillBeLost = 18101,
            ml_ResetErrorStateChangesWillLost = 18102,
            ml_TaldetecComParamChangesWillLost = 18103,
            ml_AskWalkbyToAmrSwitch = 18104,
        }
    }
}
