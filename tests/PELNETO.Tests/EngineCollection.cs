using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// The engine stand-in holds one state per process: the tests that use it run one at a time.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
