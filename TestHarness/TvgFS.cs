/*
 * Reads a file name from a fixed XML file and returns it as the next test vector.
 */
using System;
using System.Xml;

namespace Test_Harness
{
    public class TvgFS : TestVectGen 
    {
	private string fn;
	public TvgFS()
	{
	    Console.WriteLine("\n  Test Vector Generator Is Collecting Required Data From Xml File:");
	}
	
	public override object GenerateNext()
	{
	    using XmlTextReader r = new XmlTextReader("./WinForm/bin/debug/TvgXml/TvgFS.xml");
	    while (r.Read())
	    {
		if (r.Name == "fname")
		{
		    // The last fname element wins; without one, the earlier value or null is returned.
		    fn = r.ReadElementString();
		}
	    }

	    Console.WriteLine("\n  Data Is Collected Successfully and Being Sent to Class TestFS:");
	   
	    return fn;

	}
    }
}
