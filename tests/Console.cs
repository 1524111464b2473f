/*
 * Runs a program step with the given console input and returns what it wrote. Tests run one at a
 * time, since they share the console.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class ConsoleRun
    {
        internal static string With(string input, Action run)
        {
            var output = new StringWriter();
            var (oldIn, oldOut) = (Console.In, Console.Out);
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try {
                run();
            }
            finally {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }
    }
}
