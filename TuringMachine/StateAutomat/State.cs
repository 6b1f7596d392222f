namespace TuringMachine.StateAutomat
{
    /// <summary>
    /// A named state of the automat; its type tells whether the machine starts, runs on or stops
    /// there.
    /// </summary>
    public class State
    {
        private string name;
        private StateType type;

        public State()
            : this(string.Empty, StateType.UnknownState)
        {
        }

        public State(string name, StateType type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public StateType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
    }
}
