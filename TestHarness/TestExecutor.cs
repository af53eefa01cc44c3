/*
 * Runs one harness test by getting a path from a generator, handing it to an executor to load and
 * run, and reporting the outcome under this test's id.
 */
using System;

namespace Test_Harness
{
    public class TestExecutor : Test
    {
        string path_;
        public TestExecutor()
        {
            Console.WriteLine("\n  Creating Instances of Test for Executor:");
            Console.WriteLine("  ----------------------------------------");
        }
        public override bool test()
        {
            Console.WriteLine("\n  Requesting Test Vector Generator To Send Required Data:");
            TvgExecutor tvg = new TvgExecutor(); // get file name from generator 
            // This cast is outside the try, so a non-string result throws here without being
            // logged.
            path_ = (string)tvg.GenerateNext();
            Executor ex = new Executor();
            try
            {
                ex.setPath(path_);
                ex.LoadNRunTest();
                // Reached only if neither setPath nor LoadNRunTest throws.
                fileWriter.write("Pass", this.id());
                consoleLog.write("Pass", this.id());
                memst.write("Pass", this.id());
                return true;
            }
            catch(Exception e)
            {
                Console.Write("Exception -{0}", e.ToString());
                // The failure text goes to the file and memory sinks but not consoleLog, because
                // the console already printed it above.
                fileWriter.write(e.ToString(), this.id());
                memst.write(e.ToString(), this.id());
                return false;
            }
        }
        public override string id()
        {
            Type testType = this.GetType();
            // Uses the full name of the runtime type, so a subclass reports its own id.
            return testType.FullName;
        }
    }
}
