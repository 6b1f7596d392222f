/*
 * Declares a delegate type with the usual sender and EventArgs signature.
 */
using System;

namespace TuringMachine.StateAutomat
{
    public delegate void TapeActionEventHandler(object sender, EventArgs e);
}
