namespace Taldetec.Api.Common.Communication
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The kinds of communication a device session can connect its device with.
    /// </summary>
    [Serializable]
    public class CommunicationTypeList : List<CommunicationType.EType>
    {
    }
}
