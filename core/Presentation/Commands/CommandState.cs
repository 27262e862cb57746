namespace Taldetec.Presentation.Commands
{
    /// <summary>
    /// 커맨드 상태
    /// </summary>
    public enum CommandState
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 사용할 수 있는 상태
        /// </summary>
        Idle = 1,

        /// <summary>
        /// 준비중
        /// </summary>
        Prepairing = 2,

        /// <summary>
        /// 실행중
        /// </summary>
        Executing = 3,

        /// <summary>
        /// 비동기 실행중
        /// </summary>
        ExecutingAsync = 4,

        /// <summary>
        /// 완료중
        /// </summary>
        Finishing = 5,

        /// <summary>
        /// 휴식중
        /// </summary>
        Sleeping = 6,

        /// <summary>
        /// 취소중
        /// </summary>
        Cancelled = 7,

        /// <summary>
        /// 중단중
        /// </summary>
        Aborted = 8,
    }
}
