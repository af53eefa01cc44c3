namespace Test_Harness
{
    /// <summary>
    /// This is the base class for all test vector generation classes.
    /// </summary>
    public class TestVectGen : ITestVectGen
    {
        #region Public_Methods
        /// <summary>
        /// Generates the next test vector and returns it.
        /// </summary>
        /// <returns>Returns a string representation of the next test vector.</returns>
        public virtual object GenerateNext()
        {
            // Derived generators override this method; the base returns an empty string rather
            // than null, so callers need no null check.
            return "";
        }
        #endregion
    }
}
