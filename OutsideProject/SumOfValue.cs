/*
 * Prints an introduction on construction; sum() then adds the fixed private fields 1 and 2 and
 * prints 3.
 */
using System;

namespace OutsideProject
{
    public class SumOfValue
    {
        private int c;
        private int a = 1;
        private int b = 2;
        public SumOfValue()
        {
            Console.WriteLine("\n  This is a very simple C# program.");
            Console.WriteLine("This Program will only calulate sum for two values.");
        }
        public void sum()
        {
            // The result is kept in a field, so c stays 0 until sum() runs.
            c = a + b;
            Console.WriteLine("Sum of {0} and {1} is {2}", a, b, c);
            Console.WriteLine("I have fun with Math! Hurray!");
        }
    }
}
