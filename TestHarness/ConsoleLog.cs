/*
 * Writes one test's file name and result to the console as an ILogger, under a fixed heading.
 */
using System;
using System.Linq;

namespace Test_Harness
{
    public class ConsoleLog : ILogger
    {
        public void write(string result, string file_name)
        {
            // The leading newline separates each call's block from earlier output.
            Console.WriteLine("\n  2)  Results from ConsoleLog Stream");
            Console.WriteLine("      ------------------------------");
            Console.WriteLine("\n      Tested: " + file_name);
            Console.WriteLine("      Result: " + result);
        }
    }
}
