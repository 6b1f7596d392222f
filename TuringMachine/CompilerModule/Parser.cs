/*
 * Splits one script line into the parts of a transition rule and turns them into states and
 * characters. Parse checks the line against a pattern and stores its four comma-separated fields
 * in the public fields. The getters read the last parsed line, so Parse must run before them;
 * until then the fields are null.
 */
using System;
using System.Text.RegularExpressions;
using TuringMachine.StateAutomat;

namespace TuringMachine.CompilerModule
{
    /// <summary>
    /// Encapsulate parse command methods
    /// </summary>
    internal class Parser
    {
        public string _startStateName;
        public string _inputChar;
        public string _nextStateName;
        public string _tapeAction;
        private string _currentCommand;
        public string CurrentCommand
        {
            get
            {
                return _currentCommand;
            }
            set
            {
                _currentCommand = value;
            }
        }
        public Parser()
        {
            CurrentCommand = string.Empty;
        }
        /// <summary>
        /// Parse incoming string
        /// </summary>
        /// <param name="command">String for parsing</param>
        public void Parse(string command)
        {
            this.CurrentCommand = command;
            // The pattern is not anchored, so a line passes when some part of it matches, and the
            // fields are then cut from the whole line; e.g. 'q1,#,q2,>' gives q1, #, q2 and >.
            if (this.IsLegal())
            {
                string[] commandArray = this.CurrentCommand.Split(new char[] { ',' });
                _startStateName = commandArray[0];
                _inputChar = commandArray[1];
                _nextStateName = commandArray[2];
                _tapeAction = commandArray[3];
            }
            else
            {
                throw new Exception("Illegal command " + this.CurrentCommand);
            }
        }
        public State StartState()
        {
            StateType type = StateType.UnknownState;
            // Names map to types: S start, H halt, Y yes, N no, any other name middle; each call
            // builds a new State.
            switch (_startStateName)
            {
                case "S":
                    type = StateType.StartState;
                    break;
                case "H":
                    type = StateType.HaltState;
                    break;
                case "Y":
                    type = StateType.YesState;
                    break;
                case "N":
                    type = StateType.NoState;
                    break;
                default:
                    type = StateType.MiddleState;
                    break;
            }
            return new State(_startStateName, type);
        }
        public char InputChar()
        {
            // Only the first character of the field is used; a '_' here matches a blank cell,
            // because the controller reads a space as '_'.
            return _inputChar[0];
        }
        public State NextState()
        {
            StateType type = StateType.UnknownState;
            switch (_nextStateName)
            {
                case "S":
                    type = StateType.StartState;
                    break;
                case "H":
                    type = StateType.HaltState;
                    break;
                case "Y":
                    type = StateType.YesState;
                    break;
                case "N":
                    type = StateType.NoState;
                    break;
                default:
                    type = StateType.MiddleState;
                    break;
            }
            return new State(_nextStateName, type);
        }
        public char TapeAction()
        {
            return _tapeAction[0];
        }
        private bool IsLegal()
        {
            // Fields in order: start state of 1 to 4 letters or digits, one input character that
            // may also be '_' or '#', next state of 1 to 4 letters, digits or '_', and one action
            // character that may also be '_', '<' or '>'.
            const string pattern = @"[0-9a-zA-Z]{1,4},{1}[0-9a-zA-Z_#]{1},{1}[0-9a-zA-Z_]{1,4},{1}[0-9a-zA-Z_<>]{1}";
            return Regex.Match(this.CurrentCommand, pattern, RegexOptions.None).Success;
        }
    }
}
