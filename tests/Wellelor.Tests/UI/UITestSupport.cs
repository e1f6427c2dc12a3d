namespace Wellelor.Tests.UI
{
    /// <summary>Tests that go through the process-wide ServiceLocator run alone.</summary>
    [Xunit.CollectionDefinition("UI", DisableParallelization = true)]
    public class UICollection
    {
    }
}
