/*
 * Keeps the machine's states, unique by name, and tracks the start state and the state the machine
 * is in now. Lookups compare names, not instances, so a freshly parsed State can be swapped for
 * the stored one with the same name.
 */
using System;
using System.Collections.Generic;

namespace TuringMachine.StateAutomat
{
    /// <summary>
    /// Represent state automat provider class
    /// </summary>
    internal class Automat
    {
        private IList<State> statesList;
        private State currentState;
        private State startState;

        public State CurrentState
        {
            get
            {
                return currentState;
            }
            set
            {
                currentState = value;
            }
        }

        public Automat()
        {
            this.statesList = new List<State>();
            this.currentState = null;
            this.startState = null;
        }

        public State GetStartState()
        {
            return startState;
        }

        /// <summary>
        /// Scans the whole list even after a match; an empty automat gives false.
        /// </summary>
        public bool IsStateInAutomat(State state)
        {
            bool isIn = false;
            foreach (State itState in statesList)
            {
                if(itState.Name == state.Name)
                {
                    isIn = true;
                }
            }
            return isIn;
        }

        /// <summary>
        /// Returns the stored instance with the same name, or null when no state matches.
        /// </summary>
        public State GetStateInstance(State state)
        {
            State retState = null;
            foreach (State itState in statesList)
            {
                if (itState.Name == state.Name)
                {
                    retState = itState;
                    break;
                }
            }
            return retState;
        }

        /// <summary>
        /// A duplicate name throws, so callers check IsStateInAutomat before adding.
        /// </summary>
        public void AddState(State state)
        {
            foreach (State itState in statesList)
            {
                if (itState.Name == state.Name)
                {
                    throw new Exception("State " + state.Name + " already exist in automat");
                }
            }
            // When more than one state of start type is added, the last one becomes the start
            // state.
            if (state.Type == StateType.StartState)
            {
                this.startState = state;
            }
            this.statesList.Add(state);
        }
    }
}
