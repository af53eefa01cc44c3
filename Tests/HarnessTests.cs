/*
 * Drives the harness's classes and its sample tests under xUnit, checking most results through the
 * XML files the loggers leave in the working folder. The static constructor moves the working
 * folder to the repository root, so every relative path resolves there. The helpers capture
 * Console output, read a result file's Result element, and run code inside a throwaway folder that
 * holds a single vector file. Tests delete the result file they expect before running, so a file
 * from an earlier run cannot make them pass.
 */
using System;
using System.IO;
using System.Xml.Linq;
using OutsideProject;
using Test_Harness;
using Xunit;

// The working folder and Console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the harness's classes from the repository root, where the program finds
    /// TestLibrary/ and the vector files.
    /// </summary>
    public class HarnessTests
    {
        /// <summary>
        /// The field initializer runs before the static constructor's body, so Root is already set
        /// when the constructor uses it.
        /// </summary>
        static readonly string Root = FindRoot();

        static HarnessTests()
        {
            Directory.SetCurrentDirectory(Root);
        }

        static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the build output folder until it reaches the first ancestor that holds
            // the solution file.
            while (!File.Exists(Path.Combine(dir.FullName, "TestHarness.slnx")))
                dir = dir.Parent;
            return dir.FullName;
        }

        static string Output(Action act)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            // The finally restores the old writer even when act throws, so a failing test leaves
            // Console usable for the tests after it.
            try { act(); }
            finally { Console.SetOut(old); }
            return sw.ToString();
        }

        // The Result of the file <name>.xml in the working folder.
        static string Result(string name)
        {
            // Throws if the file is missing or its root element has no Result child.
            return XDocument.Parse(File.ReadAllText(name + ".xml")).Root.Element("Result").Value;
        }

        // Runs act in a new folder whose WinForm/bin/debug/TvgXml/<generator>.xml holds xml.
        static void WithVector(string generator, string xml, Action act)
        {
            // A random name gives each call its own empty folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string tvg = Path.Combine(dir, "WinForm", "bin", "debug", "TvgXml");
            Directory.CreateDirectory(tvg);
            File.WriteAllText(Path.Combine(tvg, generator + ".xml"), xml);
            Directory.SetCurrentDirectory(dir);
            try { act(); }
            finally
            {
                // The working folder goes back to Root before the delete, because on Windows a
                // process cannot delete its own current folder.
                Directory.SetCurrentDirectory(Root);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Executor_runs_the_tests_of_a_folder()
        {
            File.Delete("OutsideProject.TestSOV.xml");
            Executor ex = new Executor();
            // The relative path resolves against Root, which the static constructor set.
            ex.setPath("OutsideProject/bin");
            ex.LoadNRunTest();
            Assert.Equal("Pass", Result("OutsideProject.TestSOV"));
        }

        [Fact]
        public void FileStream_writes_name_and_result()
        {
            File.Delete("FileStreamTest.xml");
            new Test_Harness.FileStream().write("<b>ok</b>", "FileStreamTest");
            XElement doc = XDocument.Parse(File.ReadAllText("FileStreamTest.xml")).Root;
            Assert.Equal("TestResults", doc.Name.LocalName);
            Assert.Equal("FileStreamTest", doc.Element("FileName").Value);
            Assert.Equal("<b>ok</b>", doc.Element("Result").Value);
        }

        [Fact]
        public void ConsoleLog_prints_name_and_result()
        {
            string output = Output(() => new ConsoleLog().write("Pass", "SomeTest"));
            Assert.Contains("Tested: SomeTest", output);
            Assert.Contains("Result: Pass", output);
        }

        [Fact]
        public void MemStream_stores_the_result()
        {
            string output = Output(() => new MemStream().write("Pass", "SomeTest"));
            Assert.Contains("Data is successfully stored to Memory Stream.", output);
        }

        [Fact]
        public void Generators_read_the_shipped_vectors()
        {
            Assert.Equal("Hello from the ConsoleLog test vector!", new TvgCL().GenerateNext());
            Assert.Equal("TestFS_Result", new TvgFS().GenerateNext());
            Assert.Equal("OutsideProject/bin", new TvgExecutor().GenerateNext());
            // GenerateNext returns object, so the array is cast before it is compared element by
            // element.
            Assert.Equal(new[] { "1", "2", "3" }, (string[])new TvgSOV().GenerateNext());
            Assert.Equal("", new TvgMS().GenerateNext());
            // Each generator closes its file: none may still hold it open.
            foreach (string name in new[] { "TvgCL", "TvgFS", "TvgExecutor", "TvgSOV" })
                File.Open("WinForm/bin/debug/TvgXml/" + name + ".xml", FileMode.Open,
                    FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Theory]
        [InlineData(typeof(TestCL))]
        [InlineData(typeof(TestMS))]
        [InlineData(typeof(TestExecutor))]
        [InlineData(typeof(TestSOV))]
        public void Test_passes_and_logs_Pass(Type type)
        {
            // Activator needs a public parameterless constructor on each type.
            ITest t = (ITest)Activator.CreateInstance(type);
            // Each test's id doubles as the name of its result file.
            File.Delete(t.id() + ".xml");
            Assert.True(t.test());
            Assert.Equal("Pass", Result(t.id()));
        }

        [Fact]
        public void TestFS_writes_the_file_its_vector_names()
        {
            File.Delete("TestFS_Result.xml");
            File.Delete("Test_Harness.TestFS.xml");
            Assert.True(new TestFS().test());
            // TestFS writes "True" under the name its vector gives and its own "Pass" under its
            // id, so both files are checked.
            Assert.Equal("True", Result("TestFS_Result"));
            Assert.Equal("Pass", Result("Test_Harness.TestFS"));
        }

        [Fact]
        public void SumOfValue_prints_the_sum()
        {
            Assert.Contains("Sum of 1 and 2 is 3", Output(() => new SumOfValue().sum()));
        }

        [Theory]
        [InlineData("1", "2", "4", "Fail")]
        [InlineData("one", "2", "3", "FormatException")]
        public void TestSOV_fails_on_a_wrong_sum_or_a_value_that_is_not_a_number(
            string input1, string input2, string output1, string logged)
        {
            // For "1", "2", "4", the sum 3 does not match 4, so the test logs Fail; "one" is not a
            // number, so the logged text names FormatException.
            string xml = "<TvgSOV>\n<input1>" + input1 + "</input1>\n<input2>" + input2 +
                "</input2>\n<output1>" + output1 + "</output1>\n</TvgSOV>";
            WithVector("TvgSOV", xml, () =>
            {
                Assert.False(new TestSOV().test());
                Assert.Contains(logged, Result("OutsideProject.TestSOV"));
            });
        }

        [Fact]
        public void TestExecutor_fails_on_a_folder_that_does_not_exist()
        {
            // The folder name resolves inside the temporary folder, where nothing of that name
            // exists.
            WithVector("TvgExecutor", "<TvgExecutor>\n<path>no_such_folder</path>\n</TvgExecutor>", () =>
            {
                Assert.False(new TestExecutor().test());
                Assert.Contains("DirectoryNotFoundException", Result("Test_Harness.TestExecutor"));
            });
        }

        [Fact]
        public void LoadNRunTest_calls_a_public_static_method_and_goes_on()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Copies this test assembly alone into the folder, so the Executor loads
            // StaticMethodTest, meets its static setUp, and must still run test().
            File.Copy(typeof(StaticMethodTest).Assembly.Location, Path.Combine(dir, "Tests.dll"));
            File.Delete("StaticMethodTest.xml");
            Executor ex = new Executor();
            ex.setPath(dir);
            // The folder is deleted even if LoadNRunTest throws; the result is checked only
            // afterwards.
            try { ex.LoadNRunTest(); }
            finally { Directory.Delete(dir, true); }
            Assert.Equal("Pass", Result("StaticMethodTest"));
        }

        [Fact]
        public void LoadNRunTest_throws_on_a_folder_that_does_not_exist()
        {
            Executor ex = new Executor();
            ex.setPath("no_such_folder");
            // The missing folder's exception escapes LoadNRunTest instead of being logged.
            Assert.Throws<DirectoryNotFoundException>(() => ex.LoadNRunTest());
        }
    }

    // A library's test with a public static method beside test() and id().
    public class StaticMethodTest : Test
    {
        /// <summary>
        /// An empty public static method, so the Executor finds a method other than test() and
        /// id().
        /// </summary>
        public static void setUp() { }

        public override bool test()
        {
            // fileWriter comes from the Test base class, and the result is stored under the name
            // id() returns.
            fileWriter.write("Pass", id());
            return true;
        }

        public override string id() { return "StaticMethodTest"; }
    }
}
