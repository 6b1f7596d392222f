using System;
using System.IO;
using NUnit.Framework;

namespace TuringMachine
{
    /// <summary>
    /// Tests for the console start, called through the assembly's entry point.
    /// </summary>
    [TestFixture(Description = "Tests set for testing the console start")]
    public class ProgramTests
    {
        /// <summary>
        /// Runs Main with the arguments and returns its exit code; the output goes to the writer.
        /// </summary>
        private int RunMain(StringWriter output, params string[] args)
        {
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                return (int)typeof(Controller).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
        }
        /// <summary>
        /// The example inverts the tape and halts; a malformed script exits with 1.
        /// </summary>
        [Test(Description = "Run the example script and a malformed one")]
        public void TestRunScriptFile()
        {
            string example = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../examples/invert.tm");
            StringWriter output = new StringWriter();
            Assert.AreEqual(0, this.RunMain(output, example, "#1011"));
            StringAssert.EndsWith("Automat entered to Halting state" + Environment.NewLine + "#0100 " + Environment.NewLine, output.ToString());

            string bad = Path.GetTempFileName();
            File.WriteAllText(bad, "S,#,A,>\nA 0,B,1");
            output = new StringWriter();
            Assert.AreEqual(1, this.RunMain(output, bad, "#1"));
            Assert.AreEqual("Illegal command A 0,B,1" + Environment.NewLine, output.ToString());
            File.Delete(bad);
        }
    }
}
