/*
 * Starts one of this part's workflows by name (Workflow1 when none is given) and answers each
 * bookmark it waits at with a line read from the console; prints the workflow's outputs.
 */
namespace FlowChartSample
{
    using System;
    using System.Activities;
    using System.Collections.Generic;
    using System.Threading;

    public class Program
    {
        public static int Main(string[] args)
        {
            var workflow = (Activity)Activator.CreateInstance(Type.GetType("FlowChartSample." + (args.Length > 0 ? args[0] : "Workflow1"), true));
            return Start(workflow, new Dictionary<string, object>());
        }

        /// <summary>Runs the workflow as Run does and prints its outputs; 1 when it failed.</summary>
        public static int Start(Activity workflow, IDictionary<string, object> inputs)
        {
            var outputs = Run(workflow, inputs);
            if (outputs == null) {
                return 1;
            }
            foreach (var output in outputs) {
                Console.WriteLine(output.Key + ": " + output.Value);
            }
            return 0;
        }

        /// <summary>
        /// Runs the workflow to its end, resuming each bookmark with the next console line, and
        /// returns its outputs, or null when it failed.
        /// </summary>
        public static IDictionary<string, object> Run(Activity workflow, IDictionary<string, object> inputs)
        {
            var signal = new AutoResetEvent(false);
            string bookmark = null;
            bool done = false;
            IDictionary<string, object> outputs = null;
            var application = new WorkflowApplication(workflow, inputs);
            application.Idle = e => {
                bookmark = e.Bookmarks[0].BookmarkName;
                signal.Set();
            };
            application.Completed = e => {
                if (e.TerminationException != null) {
                    Console.WriteLine(e.TerminationException.Message);
                }
                else {
                    outputs = e.Outputs;
                }
                done = true;
                signal.Set();
            };
            application.Run();
            while (true) {
                signal.WaitOne();
                if (done) {
                    return outputs;
                }
                Console.Write(bookmark + ": ");
                application.ResumeBookmark(bookmark, Console.ReadLine());
            }
        }
    }
}
