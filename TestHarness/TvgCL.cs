/*
 * Reads a fixed-path XML file and returns the text of the last "write" element as the next test
 * vector, printing progress messages before and after.
 */
namespace Test_Harness {
	using System;
	using System.Xml;
	
	public class TvgCL : TestVectGen
	{
		private string wr;
		public TvgCL()
		{
			Console.WriteLine("\n  Test Vector Generator Is Collecting Required Data From Xml File:");
		}
		public override Object GenerateNext()
		{
		
			using XmlTextReader reader= new XmlTextReader("./WinForm/bin/debug/TvgXml/TvgCL.xml");
			reader.XmlResolver = null;
            while (reader.Read())

            {

               if (reader.Name == "write")

               {  
                   // Each later "write" element overwrites wr, so the last one wins.
                   wr =  reader.ReadElementString();
               }
                         
            }
            Console.WriteLine("\n  Data Is Collected Successfully and Being Sent to Class TestCL:");
			// With no "write" element, this returns null on a first call, or the value kept in the
			// field from an earlier call.
			return wr;
		}
	}
}
