/*
 * Maps each state and input character to the state to enter and the tape action. Keys are
 * FromConfiguration objects compared by reference, so a match by state name and character is found
 * by scanning the keys. The key found is then used to index the dictionary.
 */
using System.Collections.Generic;

namespace TuringMachine.StateAutomat
{
    internal class TransactionTable
    {
        private Dictionary<FromConfiguration, ToConfiguration> transactionTable;
        public TransactionTable()
        {
            this.transactionTable = new Dictionary<FromConfiguration, ToConfiguration>();
        }
        public void AddTransaction(State fromState, char inputChar, State toState, char tapeAction)
        {
            FromConfiguration newFromPair = new FromConfiguration(fromState, inputChar);
            ToConfiguration newToPair = new ToConfiguration(toState, tapeAction);
            // Add throws only for the same key instance; each call makes a new key, so a repeated
            // state and character is not rejected here, and the compiler checks
            // IsFromConfigurationExist first.
            transactionTable.Add(newFromPair, newToPair);
        }
        public bool IsFromConfigurationExist(State fromState, char inputChar)
        {
            bool isExist = false;
            foreach (FromConfiguration fromPair in transactionTable.Keys)
            {
                if (fromState.Name == fromPair.PairState.Name)
                {
                    if (inputChar == fromPair.PairChar)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            return isExist;
        }
        /// <summary>
        /// Returns the stored key itself rather than a new one, because only that instance finds
        /// its entry in GetToConfiguration; null when no rule matches.
        /// </summary>
        public FromConfiguration GetFromConfigurationInstance(State fromState, char inputChar)
        {
            FromConfiguration retConf = null;
            foreach (FromConfiguration fromPair in transactionTable.Keys)
            {
                if (fromState.Name == fromPair.PairState.Name)
                {
                    if (inputChar == fromPair.PairChar)
                    {
                        retConf = fromPair;
                        break;
                    }
                }
            }
            return retConf;
        }
        /// <summary>
        /// Returns null for a key not held in the table, e.g. a FromConfiguration built by the
        /// caller instead of one from GetFromConfigurationInstance.
        /// </summary>
        public ToConfiguration GetToConfiguration(FromConfiguration fromConfiguration)
        {
            ToConfiguration res = null;
            if (transactionTable.ContainsKey(fromConfiguration))
            {
                res = transactionTable[fromConfiguration];
            }
            return res;
        }
    }
}
