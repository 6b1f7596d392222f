namespace TuringMachine.StateAutomat
{
    /// <summary>
    /// Types of states
    /// </summary>
    public enum StateType
    {
        /// <summary>
        /// The parser only ever produces StartState, MiddleState, HaltState, YesState and NoState;
        /// UnknownState is never assigned, though IsStop still reports it.
        /// </summary>
        StartState,
        MiddleState,
        HaltState,
        YesState,
        NoState,
        UnknownState
    }
    internal class Enumerators
    {
        public Enumerators()
        {
        }
    }
}
