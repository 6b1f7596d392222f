/*
 * Holds the source side of a transition: the state the machine is in and the character it reads.
 * It defines no equality of its own, so as a dictionary key it matches only the same instance.
 */
namespace TuringMachine.StateAutomat
{
    internal class FromConfiguration : IPair
    {
        private State fromState;
        private char inputChar;

        public FromConfiguration(State fromState, char inputChar)
        {
            this.PairState = fromState;
            this.PairChar = inputChar;
        }

        public State PairState
        {
            get
            {
                return this.fromState;
            }
            set
            {
                this.fromState = value;
            }
        }

        public char PairChar
        {
            get
            {
                return this.inputChar;
            }
            set
            {
                this.inputChar = value;
            }
        }
    }
}
