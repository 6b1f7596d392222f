/*
 * Checks with NUnit that a State built with no arguments starts with an empty name and the
 * UnknownState type.
 */
using System;
using NUnit.Framework;
using TuringMachine.StateAutomat;

namespace TuringMachine.StateAutomat
{
    [TestFixture(Description = "Tests set for State class")]
    class StateTests
    {
        /// <summary>
        /// Test instance of State class
        /// </summary>
        private State state;

        [Test(Description = "Test constructor without arguments")]
        public void TestConstructorWithoutArguments()
        {
            // Test
            state = new State();

            // Check
            Assert.AreEqual(state.Name, string.Empty);
            Assert.AreEqual(state.Type, StateType.UnknownState);
        }

    }
}
