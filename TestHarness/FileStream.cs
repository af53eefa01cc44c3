///////////////////////////////////////////////////////////////////////////////
// FileStream.cs - Implements writing result on FileSystem                   //
//                                                                           //

using System.IO;
using System.Xml;

namespace Test_Harness
{
    /// <summary>
    /// Saves a test result as a small XML file: write gets the XML text from createXmlString,
    /// writes it to the given name with ".xml" appended, then prints a confirmation to the console.
    /// </summary>
    public class FileStream : ILogger
    {
        // This function writes data contained in string to
        // file system.
        public void write(string xml, string file_name)
        {
            // A relative name resolves against the process's current directory, and an existing
            // file of that name is overwritten.
            TextWriter tw = new StreamWriter(file_name + ".xml");
            tw.Write(createXmlString(xml, file_name));
            // Close flushes the buffered text to disk before the confirmation is printed.
            tw.Close();
            System.Console.WriteLine("\n  1)  Results from File Stream");
            System.Console.WriteLine("      ------------------------");
            System.Console.WriteLine("\n      Data of test result is successfully stored as xml file.");
            System.Console.WriteLine("      You should see xml file in bin directory of startup project.");
        }
        public string createXmlString(string result,string name)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            xw.WriteStartElement("TestResults");
            xw.WriteElementString("FileName", name);
            // WriteElementString escapes characters such as < and &, so XML passed in as the
            // result is stored as text, not as child elements.
            xw.WriteElementString("Result", result);
            xw.WriteEndElement();
            xw.WriteEndDocument();
            // Closing flushes the writer into the StringWriter, so the returned string holds the
            // complete document.
            xw.Close();
            return sw.ToString();
        }
    }
}
