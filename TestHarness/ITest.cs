namespace Test_Harness
{
    /// <summary>
    /// A test that the Executor finds by this interface's name and runs.
    /// </summary>
    public interface ITest
    {
        bool test();
        string id();
    }
}
