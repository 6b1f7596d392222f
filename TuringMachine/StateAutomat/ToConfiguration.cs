/*
 * Holds the target side of a transition: the state to enter and the action character, which the
 * controller treats as a move ('<' or '>'), a blank write ('_') or a character to write.
 */
namespace TuringMachine.StateAutomat
{
    internal class ToConfiguration : IPair
    {
        private State toState;
        private char tapeAction;

        public ToConfiguration(State toState, char tapeAction)
        {
            this.PairState =  toState;
            this.PairChar = tapeAction;
        }


        public State PairState
        {
            get
            {
                return this.toState;
            }
            set
            {
                this.toState = value;
            }
        }

        public char PairChar
        {
            get
            {
                return this.tapeAction;
            }
            set
            {
                this.tapeAction = value;
            }
        }
    }
}
