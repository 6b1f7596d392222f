namespace TuringMachine.StateAutomat
{
    /// <summary>
    /// Types of states
    /// </summary>
    public enum StateType
    {
        /// <summary>
        /// The parser only ever produces StartState, MiddleState, HaltState, YesState and NoState;
        /// UnknownState is only the type of a State built without arguments, and IsStop reports it.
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
