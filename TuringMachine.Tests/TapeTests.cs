using System;
using NUnit.Framework;

namespace TuringMachine
{
    /// <summary>
    /// Tests for checking Tape class methods.
    /// </summary>
    [TestFixture(Description = "Tests set for testing Tape")]
    public class TapeTests
    {
        /// <summary>
        /// Tests auxiliar attribute.
        /// </summary>
        private Tape tape;
        /// <summary>
        /// Tests auxiliar attribute, position of the tape.
        /// </summary>
        private ushort position;
        /// <summary>
        /// Tests auxiliar attribute, input of the tape.
        /// </summary>
        private string input;
        /// <summary>
        /// Test constructor with empty arguments.
        /// </summary>
        [Test(Description = "Test constructor with empty arguments")]
        public void ConstructorTestWithoutArguments()
        {
            tape = new Tape();
            Assert.AreEqual(tape.TapeInput, " ");
            // A tape built without arguments holds only the trailing blank, with the head at 0.
            Assert.AreEqual(tape.Position, 0);
        }
        /// <summary>
        /// Tests cunstructor with one argument.
        /// </summary>
        [Test(Description = "Tests cunstructor with one argument")]
        public void ConstructorTestWithOneArgument()
        {
            tape = new Tape("Input");
            Assert.AreEqual(tape.TapeInput, "Input ");
            Assert.AreEqual(tape.Position, 0);
        }
        /// <summary>
        /// Test constructor with both arguments.
        /// </summary>
        [Test(Description = "Test constructor with both arguments")]
        public void ConstructorTestWithBothArguments()
        {
            tape = new Tape("Input", 2);
            Assert.AreEqual(tape.TapeInput, "Input ");
            Assert.AreEqual(tape.Position, 2);
            // 'p' is the character at index 2 of "Input".
            Assert.AreEqual(tape.CurrentChar, 'p');
        }
        /// <summary>
        /// Test move right function.
        /// </summary>
        [Test(Description = "Test move right function")]
        public void TestMoveRight()
        {
            tape = new Tape("Input", 2);
            // One step right from 2 should read index 3, the 'u', and leave the input text unchanged.
            tape.MoveRight();
            Assert.AreEqual(tape.CurrentChar, 'u');
            Assert.AreEqual(tape.Position, 3);
            Assert.AreEqual(tape.TapeInput, "Input ");

            // Moving past the trailing blank adds a blank cell instead of leaving the tape.
            tape = new Tape("1");
            tape.MoveRight();
            tape.MoveRight();
            Assert.AreEqual(tape.CurrentChar, ' ');
            Assert.AreEqual(tape.TapeInput, "1  ");
        }
        /// <summary>
        /// Test move left function.
        /// </summary>
        [Test(Description = "Test move left function")]
        public void TestMoveLeft()
        {
            tape = new Tape("Input", 2);
            // One step left from 2 should read index 1, the 'n'. The input must stay as
            // stored, with its trailing blank.
            tape.MoveLeft();
            Assert.AreEqual(tape.CurrentChar, 'n');
            Assert.AreEqual(tape.Position, 1);
            Assert.AreEqual(tape.TapeInput, "Input ");
        }
        /// <summary>
        /// Negative test.
        /// </summary>
        [Test(Description = "Negative test")]
        public void Negative()
        {
            tape = new Tape("Input");
            // "Input" is stored as "Input ", indices 0 to 5, so 6 lies past the end. Setting
            // Position is expected not to throw; only the read below should.
            tape.Position = 6;
            // The read itself must raise IndexOutOfRangeException for the test to pass, so the
            // variable is never used.
            Assert.Throws<IndexOutOfRangeException>(() => { char ch = tape.CurrentChar; });
        }
    }
}
