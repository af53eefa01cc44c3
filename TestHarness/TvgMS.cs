/*
 * A test vector generator that only prints console messages and yields no test data.
 */
using System;

namespace Test_Harness {

  public class TvgMS : TestVectGen {

    public TvgMS() {
      Console.WriteLine("\n  Test Vector Generator Is Collecting Required Data From Xml File:");
    }

    public override object GenerateNext() {
      Console.WriteLine("\n  TvgMS does not find any Test Data Required to be generated for this test.");
      // The generated value is an empty string rather than null.
      return "";
    }

  }
}
