using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace TuringMachine
{
    /// <summary>
    /// Tests for compiling and running rule scripts through the Controller.
    /// </summary>
    [TestFixture(Description = "Tests set for testing Controller")]
    public class ControllerTests
    {
        /// <summary>
        /// Binary inverter: steps over the '#', flips every digit and halts on the blank.
        /// </summary>
        private const string Inverter = "S,#,A,>\nA,0,B,1\nA,1,B,0\nB,0,A,>\nB,1,A,>\nA,_,H,_";
        /// <summary>
        /// Tests auxiliar attribute.
        /// </summary>
        private Controller controller;
        /// <summary>
        /// Compiles the script, sets the tape and performs steps until the machine stops.
        /// </summary>
        /// <returns>The stop reason</returns>
        private string Run(string script, string tapeInput)
        {
            this.controller = new Controller();
            this.controller.Compile(script);
            this.controller.SetTapeString(tapeInput);
            string reason = null;
            while (!this.controller.IsStop(ref reason))
            {
                this.controller.PerformStep();
            }
            return reason;
        }
        /// <summary>
        /// Run a script to the halting state, with LF and with CRLF line ends.
        /// </summary>
        [Test(Description = "Run a script to the halting state")]
        public void TestRunToHalt()
        {
            Assert.AreEqual("Automat entered to Halting state", this.Run(Inverter, "#1011"));
            Assert.AreEqual("#0100 ", this.controller.GetTapeString());
            Assert.AreEqual("H", this.controller.GetAutomatState());

            this.Run(Inverter.Replace("\n", "\r\n"), "#10");
            Assert.AreEqual("#01 ", this.controller.GetTapeString());
        }
        /// <summary>
        /// The Y and N states stop the machine with their own reasons.
        /// </summary>
        [Test(Description = "Stop reasons of the Y and N states")]
        public void TestYesAndNoReasons()
        {
            Assert.AreEqual("Automat entered to Yes state", this.Run("S,1,Y,>\nS,0,N,>", "1"));
            Assert.AreEqual("Automat entered to No state", this.Run("S,1,Y,>\nS,0,N,>", "0"));
        }
        /// <summary>
        /// Compile rejects an illegal line and a script without a start state.
        /// </summary>
        [Test(Description = "Compile errors")]
        public void TestCompileErrors()
        {
            Exception ex = Assert.Throws<Exception>(() => new Controller().Compile("S,#,A,>\nS, 1,A,>"));
            Assert.AreEqual("Illegal command S, 1,A,>", ex.Message);
            ex = Assert.Throws<Exception>(() => new Controller().Compile("A,1,H,>"));
            Assert.AreEqual("No start state exist in automat", ex.Message);
        }
        /// <summary>
        /// A step fails when no rule fits, and when the head would leave the tape on the left.
        /// </summary>
        [Test(Description = "Step errors")]
        public void TestStepErrors()
        {
            this.controller = new Controller();
            this.controller.Compile("S,1,A,<\nA,1,H,>");
            this.controller.SetTapeString("0");
            Exception ex = Assert.Throws<Exception>(() => this.controller.PerformStep());
            Assert.AreEqual("There are no step from state S for input 0", ex.Message);

            this.controller.SetTapeString("1");
            ex = Assert.Throws<Exception>(() => this.controller.PerformStep());
            Assert.AreEqual("Position out of tape", ex.Message);
        }
        /// <summary>
        /// Back to the start state and cell 0, keeping what was written.
        /// </summary>
        [Test(Description = "Move automat to start")]
        public void TestMoveAutomatToStart()
        {
            this.Run(Inverter, "#1");
            this.controller.MoveAutomatToStart();
            Assert.AreEqual("S", this.controller.GetAutomatState());
            Assert.AreEqual(0, this.controller.GetTapeIndex());
            Assert.AreEqual("#0 ", this.controller.GetTapeString());
        }
        /// <summary>
        /// GetStatesList runs from the start state and reports the steps and the states entered.
        /// </summary>
        [Test(Description = "Get states list")]
        public void TestGetStatesList()
        {
            this.controller = new Controller();
            this.controller.Compile(Inverter);
            this.controller.SetTapeString("#10");
            int steps = 0;
            List<string> names = new List<string>();
            this.controller.GetStatesList(ref steps, ref names);
            Assert.AreEqual(6, steps);
            CollectionAssert.AreEqual(new[] { "A", "B", "A", "B", "A", "H" }, names);
            Assert.AreEqual("#01 ", this.controller.GetTapeString());
        }
        /// <summary>
        /// Of two rules for the same state and symbol the first one is kept; a new compile replaces
        /// them.
        /// </summary>
        [Test(Description = "First of two rules for the same state and symbol wins")]
        public void TestDuplicateRuleIgnored()
        {
            Assert.AreEqual("Automat entered to Yes state", this.Run("S,1,Y,>\nS,1,N,>", "1"));

            // A second compile on the same controller replaces the earlier rules.
            this.controller.Compile("S,1,N,>");
            Assert.AreEqual("S", this.controller.GetAutomatState());
            this.controller.SetTapeIndex(0);
            this.controller.PerformStep();
            Assert.AreEqual("N", this.controller.GetAutomatState());
        }
    }
}
