/*
 * Lets a state and a character be read and replaced as one pair.
 */
namespace TuringMachine.StateAutomat
{
    internal interface IPair
    {
        State PairState
        {
            get;
            set;
        }
        char PairChar
        {
            get;
            set;
        }
    }
}
