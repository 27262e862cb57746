namespace Taldetec.Api.Security
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The permission tokens a user holds; commands read their menu permissions from it.
    /// </summary>
    [Serializable]
    public class PermissionCollection : List<PermissionToken>
    {
    }
}
