namespace Test_Harness
{
    /// <summary>
    /// Hands a test its next test vector.
    /// </summary>
    public interface ITestVectGen
    {
        object GenerateNext();
    }
}
