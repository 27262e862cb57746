namespace Taldetec.Tests.Start
{
    using Xunit;

    /// <summary>
    /// The start tests share the program's singletons (framework, databases, culture), so they
    /// run one after the other.
    /// </summary>
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection
    {
    }
}
