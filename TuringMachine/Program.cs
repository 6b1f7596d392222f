/*
 * Compiles the rule script from the file named first, loads the second argument as the tape, and
 * steps the Controller until IsStop gives a reason, printing each step, then the reason and the
 * final tape.
 */
using System;
using System.IO;

namespace TuringMachine
{
    /// <summary>
    /// Console start: runs a rule script on a tape and prints each step and the stop reason.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: TuringMachine <script file> <tape>");
                return 1;
            }
            Controller controller = new Controller();
            string reason = string.Empty;
            try
            {
                controller.Compile(File.ReadAllText(args[0]));
                controller.SetTapeString(args[1]);
                // The stop check runs before every step, so an already stopped machine performs
                // none.
                while (!controller.IsStop(ref reason))
                {
                    Console.WriteLine(controller.PerformStep());
                }
            }
            catch (Exception ex)
            {
                // Any compile, tape or step error prints only its message and exits with 1.
                Console.WriteLine(ex.Message);
                return 1;
            }
            Console.WriteLine(reason);
            Console.WriteLine(controller.GetTapeString());
            return 0;
        }
    }
}
