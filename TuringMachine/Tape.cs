using System;

namespace TuringMachine
{
    /// <summary>
    /// Physical tape class
    /// </summary>
    public class Tape
    {
        /// <summary>
        /// Tape input
        /// </summary>
        private string tapeInput;
        /// <summary>
        /// Current head position
        /// </summary>
        private ushort position;
        public ushort Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }
        public string TapeInput
        {
            get
            {
                return this.tapeInput;
            }
            set
            {
                this.tapeInput = value;
                // Every tape ends in one blank, so "10" is stored as "10 " and a head on the last
                // symbol can step right onto a blank cell.
                if (!tapeInput.EndsWith(" "))
                {
                    this.tapeInput += " ";
                }
            }
        }
        public char CurrentChar
        {
            get
            {
                // Past the end of the string, such as after Position is set beyond it, reading
                // throws IndexOutOfRangeException.
                return this.tapeInput[this.position];
            }
            set
            {
                // A write beyond the string end is dropped silently; only MoveRight grows the tape.
                if (this.position < this.tapeInput.Length)
                {
                    char[] temp = this.tapeInput.ToCharArray();
                    temp[position] = value;
                    this.tapeInput = new string(temp);
                }
            }
        }
        public Tape()
            : this(string.Empty, 0)
        {
        }
        public Tape(string input)
            : this(input, 0)
        {
        }
        public Tape(string input, ushort position)
        {
            this.TapeInput = input;
            this.Position = position;
        }
        /// <summary>
        /// Moving left of cell 0 throws instead of extending the tape.
        /// </summary>
        public void MoveLeft()
        {
            if (this.position > 0)
            {
                this.position--;
            }
            else
            {
                throw new Exception("Position out of tape");
            }
        }
        /// <summary>
        /// The bound is ushort.MaxValue, not the string length: a move past the tape end adds a
        /// blank cell for the head to stand on.
        /// </summary>
        public void MoveRight()
        {
            if (this.position < ushort.MaxValue)
            {
                this.position++;
                if (this.position == this.tapeInput.Length)
                {
                    this.tapeInput += " ";
                }
            }
            else
            {
                throw new Exception("Position out of tape");
            }
        }
    }
}
