/*
 * Runs one file-output test. A generated value names an XML file and the test writes a result
 * string into it. It then records either a pass or the exception text in the fileWriter,
 * consoleLog and memst logs.
 */
using System;

/////////////////////////////////////////////////////////////////////////
// Class TestFS
//

namespace Test_Harness
{
public class TestFS : Test
{

    public TestFS()
    {
      System.Console.WriteLine("\n  Creating Instances of Test for FileStream:");
      System.Console.WriteLine("  ----------------------------------------");
    }

   ////////////////////////////////////////////////////////////////////////
   // declare test function

    public override bool test(){
      System.Console.WriteLine("\n  Requesting Test Vector Generator To Send Required Data:");
      string data;
      TvgFS tvg = new TvgFS();
      // The generated value is both the file name stem and an argument to the XML string, so "abc"
      // writes abc.xml.
      data = (string)tvg.GenerateNext();
      try {
        System.IO.TextWriter writer = new System.IO.StreamWriter(data+".xml");
        writer.Write(fileWriter.createXmlString("True",data));
        writer.Close();
        // A pass is recorded in all three logs, while the catch below skips consoleLog.
        fileWriter.write("Pass",id());
        consoleLog.write("Pass",id());
        memst.write("Pass",id());
        return true;
      }
      catch (Exception ex) {
        System.Console.Write("Exception -{0}", ex.ToString());
        fileWriter.write(ex.ToString(),id());
        memst.write(ex.ToString(),id());
        return false;
      }
    }
   /////////////////////////////////////////////////////////////////////////
   // derive string identifying test instance

    public override string id()
    {
      // GetType returns the runtime type, so a derived class reports its own full name.
      Type t = this.GetType();
      return t.FullName;
    }
  }
}
