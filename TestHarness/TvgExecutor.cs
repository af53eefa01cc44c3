/*
 * Reads a path from a fixed XML file, resolved against the working directory, and returns it from
 * GenerateNext as the test vector.
 */
using System;
using System.Xml;

namespace Test_Harness
{
    public class TvgExecutor : TestVectGen
    {
        /// <summary>
        /// Persists across calls, so a file with no path element yields the previous value, or null
        /// on the first call.
        /// </summary>
        private string path_; 
        public TvgExecutor()
        {            
            Console.WriteLine("\n  Test Vector Generator Is Collecting Required Data From Xml File:");           
        }
        public override object GenerateNext()
        {
            using XmlTextReader xml = new XmlTextReader("./WinForm/bin/debug/TvgXml/TvgExecutor.xml");
            // Stops the reader from fetching external DTDs or entities.
            xml.XmlResolver = null;
            while (xml.Read())
            {
                // Every path element overwrites path_, so the last one wins.
                if (xml.Name == "path")path_ = xml.ReadElementString();
            }
            Console.WriteLine("\n  Data Is Collected Successfully and Being Sent to Class TestExecutor:");
            return path_;
        }
    }
}
