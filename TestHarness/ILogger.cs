namespace Test_Harness
{
    /// <summary>
    /// Records a test's result under the test's name.
    /// </summary>
    public interface ILogger
    {
        void write(string result, string file_name);
    }
}
