/////////////////////////////////////////////////////////////////////////
// TestMS.cs - Test TvgMS                                              //
// Test harness                                                        //
// ver 1.0                                                             //
/////////////////////////////////////////////////////////////////////////

/*
 * Package Operations:
 * -------------------
 * Testing TvgMS.cs - This requests test vectors and then writes to different
 * writer instances to test this functionality.
 * 
 * This package is very basic in nature and only tries to test if TvgMS
 * performs as expected.
 * 
 * Public Interface:
 * -----------------
 * None
 * 
 * Required files:
 * ---------------
 * TvgMS.cs
 * FileStream.cs, ConsoleLog.cs, MemStream.cs
 * 
 * Maintenance History:
 * --------------------
 * Version 1.0 - Mar 4 2014
 * 
*/

using System;
using System.Linq;
using System.IO;

namespace Test_Harness
{
    //General inheritence of Test class
    public class TestMS : Test
    {
        public TestMS()
        {
            Console.WriteLine("\n  Creating Instances of Test for Memory Stream:");
            Console.WriteLine("  ------------------------------------------");
        }

        //All the designated functionality is implemented in test
        public override bool test()
        {
            Console.WriteLine("\n  Requesting Test Vector Generator To Send Required Data:");
            string test_out;
            TvgMS t1 = new TvgMS();
            test_out = (string)t1.GenerateNext();
            
            try
            {
                int i;
                char[] invalid = Path.GetInvalidPathChars();
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);

                bw.Write("\n\n      Hi From Memory Stream! I hope you are having fun Test Harness!\n\n");
                for (i = 0; i < invalid.Length; i++)
                    bw.Write(invalid[i]);

                //Read using BinaryReader object
                BinaryReader br = new BinaryReader(ms);
                ms.Position = 0;    //This resets the memory stream to read from the beginning.
                Console.Write(br.ReadString());

                fileWriter.write("Pass", id());
                consoleLog.write("Pass", id());
                memst.write("Pass", id());
                return true;
            }
            catch (Exception e)
            {
                Console.Write("Exception -{0}", e.ToString());
                fileWriter.write(e.ToString(), id());
                memst.write(e.ToString(), id());
                return false;
            }
        }

        //File identifier
        public override string id()
        {
            Type t = this.GetType();
            return t.FullName;
        }
    }

#if(TEST_TESTMS)

    class TestMSTest
    {
        static void Main(string[] args)
        {
            TestMS t1 = new TestMS();
            t1.test();
            Console.Write("\n  Press key to quit: ");
            Console.ReadKey();
            Console.Write("\n\n");
        }
    }

#endif
}
