/*
 * Starts one of this part's workflows by name, with a user name as Username when one is given,
 * answers each bookmark it waits at with a console line, and prints its outputs.
 */
namespace MySeqWorkflow
{
    using System;
    using System.Activities;
    using System.Collections.Generic;

    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0) {
                Console.WriteLine("Usage: CalculatorClient.exe ProcessUsername | Calculator | SayHello <name> | ShowHello <name>");
                return 1;
            }
            var inputs = new Dictionary<string, object>();
            if (args.Length > 1) {
                inputs.Add("Username", args[1]);
            }
            var workflow = (Activity)Activator.CreateInstance(Type.GetType("MySeqWorkflow." + args[0], true));
            return FlowChartSample.Program.Start(workflow, inputs);
        }
    }
}
