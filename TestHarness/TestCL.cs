///////////////////////////////////////////////////////////////////////////
// TestCL.cs - Test concrete classes derived from ConsoleLog             //
///////////////////////////////////////////////////////////////////////////
//
// This is probably the simplest possible unit tests for Concrete Classes
// deriving from ConsoleLog.
//
// An exception thrown by one of the ConcreteClasses is reported as a
// failed test instead of ending the application.
//
using System;
namespace Test_Harness
{
    public class TestCL : Test
    {
        public TestCL() {
            // Constructor Stuff
            Console.WriteLine("\n  Creating Instances of Test for ConsoleLog:");
            Console.WriteLine("  ----------------------------------------");
        }
        public override bool test() {
            Console.WriteLine("\n  Requesting Test Vector Generator To Send Required Data:");

            string strTv;  // test vector

            TvgCL tvCL = new TvgCL();

            strTv = (string)tvCL.GenerateNext();

            try
            {
                Console.WriteLine("\n  " + strTv);
                // Each logger records the same result under the same id, so their outputs can be
                // matched against one another.
                fileWriter.write("Pass", id());
                consoleLog.write("Pass", id());
                memst.write("Pass", id());
                return true;
            }
            catch(Exception e) {
                // A failure is logged to the file and memory loggers and reported as false, so the
                // harness keeps running other tests instead of ending.
                Console.Write("Exception -{0}", e.ToString());
                fileWriter.write(e.ToString(), id());
                memst.write(e.ToString(), id());
                return false;
            }
           
        }
        /// <summary>
        /// GetType gives the runtime type, so a derived test reports its own name, e.g.
        /// "Test_Harness.TestCL" here.
        /// </summary>
        public override string id() {
            Type t = this.GetType();
            return t.FullName;
        }
    }

}
