/*
 * Builds a state automat and its transition table from script lines, one rule per line. The parser
 * makes new State objects for each line, and both are then matched by name against the automat, so
 * each name ends up as one shared State instance that the rules and the current state all refer
 * to. After the last line the current state is set to the start state.
 */
using System;
using TuringMachine.StateAutomat;

namespace TuringMachine.CompilerModule
{
    /// <summary>
    /// Represent compiler class for convert script to turingmachine
    /// </summary>
    internal class Compiler
    {
        private Automat _automat;
        private TransactionTable _transactionTable;
        private Parser _parser;
        public Compiler()
        { 
        }
        public Compiler(ref Automat automat, ref TransactionTable transactionTable)
        {
            this._automat = automat;
            this._transactionTable = transactionTable;
            this._parser = new Parser();
        }
        public void CompileScript(string[] commandsArray)
        {
            foreach (string commandLine in commandsArray)
            {
                _parser.Parse(commandLine);
                State startState = _parser.StartState();
                char inputChar = _parser.InputChar();
                State nextState = _parser.NextState();
                char currentAction = _parser.TapeAction();

                if (_automat.IsStateInAutomat(startState))
                {
                    startState = _automat.GetStateInstance(startState);
                }
                else
                {
                    _automat.AddState(startState);
                }

                if (_automat.IsStateInAutomat(nextState))
                {
                    nextState = _automat.GetStateInstance(nextState);
                }
                else
                {
                    _automat.AddState(nextState);
                }

                // The first rule for a state and input wins; e.g. the lines S,1,A,> then S,1,B,<
                // keep only the move from S to A.
                if (!(_transactionTable.IsFromConfigurationExist(startState, inputChar)))
                {
                    _transactionTable.AddTransaction(startState, inputChar, nextState, currentAction);
                }
            }
            // Only a state named S gets the start type, so a script without an S state fails here.
            if (_automat.GetStartState() == null)
            {
                throw new Exception("No start state exist in automat");
            }
            _automat.CurrentState = _automat.GetStartState();
        }
    }
}
