/*
 * Checks addition by asking a TvgSOV generator for three strings, adding the first two as integers
 * and comparing the sum with the third, then recording Pass, Fail or the exception text under the
 * runtime type's name.
 */
using System;
using Test_Harness;

namespace OutsideProject
{
    public class TestSOV : Test
    {
        public TestSOV()
        {
            Console.WriteLine("\n  Creating Instances of Test for Out Side Project-Sum of Value:");
            Console.WriteLine("  -----------------------------------------------------------");
        }
        public override bool test()
        {
            Console.WriteLine("\n  Requesting Test Vector Generator To Send Required Data:");

            string[] fromTvgSOV;
            TvgSOV tvg = new TvgSOV();
            // The cast sits outside the try, so a result that is not a string array escapes test()
            // instead of being logged.
            fromTvgSOV = (string[])tvg.GenerateNext();
            try
            {
                // Fewer than three entries or a non-numeric one lands in the catch and yields
                // false; "2","3","5" gives z of 5 and Pass.
                x = Int32.Parse(fromTvgSOV[0]);
                y = Int32.Parse(fromTvgSOV[1]);
                z = x + y;
                if (z == Int32.Parse(fromTvgSOV[2]))
                {
                    //writing in to files and displaying it in Console
                    fileWriter.write("Pass", this.id());
                    consoleLog.write("Pass", this.id());
                    memst.write("Pass", this.id());

                    return true;
                }
                else
                {
                    //writing in to files and displaying it in Console
                    fileWriter.write("Fail", this.id());
                    consoleLog.write("Fail", this.id());
                    memst.write("Fail", this.id());
                    return false;
                }
            }
            catch (Exception e)
            {
                // Here the console gets the text directly rather than through consoleLog.
                Console.Write("Exception -{0}", e.ToString());
                //writing in to files
                fileWriter.write(e.ToString(), this.id());
                memst.write(e.ToString(), this.id());
                return false;
            }

        }
            public override string id() 
            {
                // GetType gives the runtime type, so a subclass reports its own name.
                Type t = this.GetType();
                return t.FullName;
            }
            
        private int x, y, z;
    }
}
