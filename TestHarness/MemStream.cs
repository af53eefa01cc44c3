/*
 * Implements ILogger by writing a test file name and XML result as UTF-16 bytes into a memory
 * stream, then printing a confirmation.
 */
using System;
using System.IO;
using System.Text;

namespace Test_Harness
{
  public class MemStream : ILogger
  {
    public void write(String xml, String file_name)
    {
      Byte[] w_file, w_result;
      UnicodeEncoding encoding = new UnicodeEncoding();
      w_file = encoding.GetBytes("\n Test File:" + file_name);
      w_result = encoding.GetBytes("\n Result:" + xml);

      // Capacity 100 is only a starting size; the stream grows to fit both arrays.
      using(MemoryStream memstr = new MemoryStream(100))
      {
        memstr.Write(w_file, 0, w_file.Length);
        memstr.Write(w_result, 0, w_result.Length);

      }
      Console.WriteLine("\n  3)  Results from Memory Stream");
      Console.WriteLine("      --------------------------");
      Console.WriteLine("\n      Data is successfully stored to Memory Stream.");
      Console.WriteLine("\n  ----------------------------------------------------\n\n\n");
    }
  }
}
