using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TuringMachine.StateAutomat;
using TuringMachine.CompilerModule;

namespace TuringMachine
{
    /// <summary>
    /// Turing machine controller class
    /// </summary>
    public class Controller
    {
        private Tape tape;
        private Automat stateAutomat;
        private TransactionTable transactionTable;
        private Compiler compiler;
        private string input;
        public Controller()
        {
            // The starting tape "#" becomes "# " through the TapeInput setter, with the head on
            // the '#'.
            this.tape = new Tape("#", 0);
            this.stateAutomat = new Automat();
            this.transactionTable = new TransactionTable();
            this.compiler = new Compiler(ref stateAutomat, ref transactionTable);
        }
        /// <summary>
        /// Get tape input
        /// </summary>
        /// <returns>Tape input</returns>
        public string GetTapeString()
        {
            return this.tape.TapeInput;
        }
        /// <summary>
        /// Get tape head position
        /// </summary>
        /// <returns>Head position</returns>
        public int GetTapeIndex()
        {
            return this.tape.Position;
        }
        /// <summary>
        /// Set tape input
        /// </summary>
        /// <param name="input">New tape input</param>
        public void SetTapeString(string input)
        {
            this.tape.TapeInput = input;
            this.input = input;
        }
        /// <summary>
        /// Get controller input
        /// </summary>
        /// <returns>Controller input</returns>
        public string GetInput()
        {
            return this.input;
        }
        /// <summary>
        /// Set position index
        /// </summary>
        /// <param name="index">New position index</param>
        public void SetTapeIndex(ushort index)
        {
            this.tape.Position = index;
        }
        /// <summary>
        /// Performs steps from the current state until the machine stops
        /// </summary>
        /// <param name="stepsCounter">Increased by one for each step performed</param>
        /// <param name="stateNames">Gets the name of each state entered, in order</param>
        public void GetStatesList(ref int stepsCounter, ref List<string> stateNames)
        {
            string reason = string.Empty;
            while (!this.IsStop(ref reason))
            {
                this.PerformStep();
                stepsCounter++;
                stateNames.Add(this.GetAutomatState());
            }
        }
        public string GetAutomatState()
        {
            return this.stateAutomat.CurrentState.Name;
        }
        /// <summary>
        /// Resets the state and the head but not the tape contents, so symbols written earlier
        /// stay.
        /// </summary>
        public void MoveAutomatToStart()
        {
            this.stateAutomat.CurrentState = this.stateAutomat.GetStartState();
            this.SetTapeIndex(0);
        }
        /// <summary>
        /// Compile automat
        /// </summary>
        /// <param name="script">Script represented in string</param>
        public void Compile(string script)
        {
            // A new compile replaces the states and rules of the previous one.
            this.stateAutomat = new Automat();
            this.transactionTable = new TransactionTable();
            this.compiler = new Compiler(ref stateAutomat, ref transactionTable);
            // All three separators are listed and empty pieces are removed, so LF, CR and CRLF
            // line endings all yield one command per rule.
            string[] commandsArray = script.Split(new string[] { "\n", "\r", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            this.compiler.CompileScript(commandsArray);            
        }

        public string PerformStep()
        {
            // The blank is stored as a space but written as '_' in scripts, so it is mapped to '_'
            // before the lookup and the log.
            char input = this.tape.CurrentChar;
            StringBuilder sb = new StringBuilder();
            State currentState = this.stateAutomat.CurrentState;
            if (input == ' ')
            {
                input = '_';
            }
            sb.AppendFormat("Automat in state '{0}'. Read '{1}'.", currentState.Name, input);
            // ищем пару в таблице переходов
            FromConfiguration fromConfiguration = transactionTable.GetFromConfigurationInstance(currentState, input);
            // A missing rule is an error, not a halt; callers should check IsStop first.
            if (fromConfiguration == null)
            {
                throw new Exception("There are no step from state " + currentState.Name + " for input " + input);
            }
            ToConfiguration toConfiguration = transactionTable.GetToConfiguration(fromConfiguration);
            State nextState = toConfiguration.PairState;
            char tapeAction = toConfiguration.PairChar;
            // The state changes before the tape action, so a failed move still leaves the automat
            // in the new state.
            this.stateAutomat.CurrentState = nextState;
            sb.AppendFormat("Move to state '{0}'.", nextState.Name);
            switch (tapeAction)
            {
                case '>':
                    this.tape.MoveRight();
                    sb.Append("Move right on tape");
                    break;
                case '<':
                    this.tape.MoveLeft();
                    sb.Append("Move left on tape");
                    break;
                // '_' in an action writes a blank, which is stored as a space on the tape.
                case '_':
                    this.tape.CurrentChar = ' ';
                    sb.AppendFormat("Write '{0}' to tape", tapeAction);
                    break;
                // Every other symbol, '=' included, is written literally to the current cell.
                case '=':
                default:
                    this.tape.CurrentChar = tapeAction;
                    sb.AppendFormat("Write '{0}' to tape", tapeAction);
                    break;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Check stop situation
        /// </summary>
        /// <returns>{true} if automat on Halting state {false} if not</returns>
        public bool IsStop(ref string reason)
        {
            // Any type except StartState and MiddleState counts as a stop, so control can never
            // leave a halt, yes or no state.
            bool retVal = true;
            switch (this.stateAutomat.CurrentState.Type)
            {
                case StateType.StartState :
                case StateType.MiddleState :
                    retVal = false;
                    break;
                case StateType.HaltState :
                    reason = "Automat entered to Halting state";
                    break;
                case StateType.YesState:
                    reason = "Automat entered to Yes state";
                    break;
                case StateType.NoState:
                    reason = "Automat entered to No state";
                    break;
                case StateType.UnknownState:
                    reason = "Automat entered to Unknown state";
                    break;
            }
            return retVal;
        }
    }
}
