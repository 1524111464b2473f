/*
 * Runs Workflow1 synchronously with a Username input, then prints a message and waits for Enter.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Xaml;

namespace MyWorkflowApp
{
    class Program
    {
        static void Main(string[] args)
        {
            var arguments = new Dictionary<string, object>();
            // The key must match the workflow's declared Username in-argument.
            arguments.Add("Username", "John");

            // Invoke blocks until the workflow completes, so the message below prints afterward.
            WorkflowInvoker.Invoke(new Workflow1(), arguments);
            Console.WriteLine("Main thread end.");
            Console.ReadLine();
        }


        static void worker_InvokeCompleted(object sender, InvokeCompletedEventArgs e)
        {
        }
    }
}
