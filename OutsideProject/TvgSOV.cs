/*
*  Module Operations:
* --------------------
* This module provides some operations to retrieve data from xml file.
* It provides testVectGen which defined in test harness engine project
* and custom has been made to read test vector parameters from a Xml file. 
* This class packages data and returns required data to test harness trough
* a proper wrapper.
*
* Public Interface:
* -----------------
* object data = GenerateNext();  // returns data to engines
*
* Build Process:
* --------------
* Required files
*   - TvgSOV.cs;
*
* Build Comand: csc /T:library /doc:Test_doc.XML /D:DEBUG TvgSOV.cs
* 
* Maintenance History:
* --------------------
* ver 1.0 : 28 Sep 16
* - first release
* 
*/
using System;
using System.Xml;
using Test_Harness;

namespace OutsideProject
{
    public class TvgSOV 
        : TestVectGen
    {
        private string[] data = new string[3];
     
        public TvgSOV()

        {
            Console.WriteLine("\n  Test Vector Generator Is Collecting Required Data From Xml File:");
        }
        //----< implement this class's wrapper >-------------------------------

        public override object GenerateNext()
        {
         
                // The path is relative, so it resolves against the process working directory, not
                // this assembly's location.
                using XmlTextReader r = new XmlTextReader("./WinForm/bin/debug/TvgXml/TvgSOV.xml");
   
                // Reads the whole file; if an element repeats, the last occurrence wins, and a
                // missing element leaves the slot null, or with the value from an earlier call
                // since the array is reused.
                while (r.Read()) {
                if (r.Name == "input1") {
                    data[0] = r.ReadElementString();
                }

                if (r.Name == "input2") {
                    data[1] = r.ReadElementString();
                }

                if (r.Name == "output1") {
                    data[2] = r.ReadElementString();
                }
            }

            Console.WriteLine("\n  Data Is Collected Successfully and Being Sent to Class TestSOV:");
            // Returns the same array instance every call: index 0 input1, 1 input2, 2 output1.
            return data;
        }
    }
}
