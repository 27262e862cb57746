namespace Taldetec.Api.Data.Attributes
{
    /// <summary>
    /// Keys of the dependency values a device keeps (DataItemDependencies): the value under a key
    /// decides which child items are created.
    /// </summary>
    public enum EDependencyType
    {
        /// <summary>
        /// The enabled display level mask the items of the display levels start from (heat: key
        /// 3, set when the parameters are read).
        /// </summary>
        INITIAL_UI_DI_TYPE = 3,
    }
}
