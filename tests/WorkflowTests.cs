/*
 * Tests that run the sample workflows with scripted console input and check their outputs and
 * console text. Run lines up the input, calls FlowChartSample.Program.Run and returns the
 * workflow's out-arguments. Some tests use WorkflowInvoker directly, and one drives the whole
 * program through Main.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class WorkflowTests
    {
        /// <summary>
        /// Null inputs become an empty dictionary, and the captured console text is returned
        /// through output.
        /// </summary>
        private static IDictionary<string, object> Run(Activity workflow, string input, out string output, IDictionary<string, object> inputs = null)
        {
            IDictionary<string, object> outputs = null;
            output = ConsoleRun.With(input, () => outputs = FlowChartSample.Program.Run(workflow, inputs ?? new Dictionary<string, object>()));
            return outputs;
        }

        [Fact]
        public void Workflow1_of_004_runs_with_its_username_and_refuses_an_unknown_key()
        {
            Assert.Empty(WorkflowInvoker.Invoke(new MyWorkflowApp.Workflow1(), new Dictionary<string, object> { { "Username", "John" } }));
            // "UserName" differs from "Username" only in case, so argument names are matched
            // case-sensitively.
            Assert.Throws<ArgumentException>(() => WorkflowInvoker.Invoke(new MyWorkflowApp.Workflow1(), new Dictionary<string, object> { { "UserName", "John" } }));
        }

        [Fact]
        public void SayHello_greets_the_username()
        {
            var outputs = WorkflowInvoker.Invoke(new MySeqWorkflow.SayHello(), new Dictionary<string, object> { { "Username", "Mary" } });
            Assert.Equal("Hello, Mary", outputs["Result"]);
        }

        [Fact]
        public void ProcessUsername_reads_the_name_at_a_bookmark_and_writes_its_greeting()
        {
            // The name is typed at the console and resumes the workflow at its bookmark.
            Run(new MySeqWorkflow.ProcessUsername(), "Mary\n", out var output);
            Assert.Contains("Username: Hello, Mary", output);
        }

        /// <summary>
        /// Each input gives the first operand, the operator and the second operand, one per line,
        /// e.g. 6, *, 7 gives 42.0.
        /// </summary>
        [Theory]
        [InlineData("6\n*\n7\n", 42.0)]
        [InlineData("1\n/\n4\n", 0.25)]
        [InlineData("8\n-\n2\n", 6.0)]
        public void Calculator_computes_the_chosen_operation(string input, double result)
        {
            Assert.Equal(result, Run(new MySeqWorkflow.Calculator(), input, out _)["Result"]);
        }

        [Fact]
        public void Calculator_takes_the_None_path_on_an_unknown_operator()
        {
            var outputs = Run(new MySeqWorkflow.Calculator(), "1\n%\n4\n", out var output);
            Assert.Contains("Unknown operator: %", output);
            // The unknown-operator path leaves Result at 0.0.
            Assert.Equal(0.0, outputs["Result"]);
        }

        [Fact]
        public void RetrieveString_and_ProcessInputData_turn_the_resumed_text_into_the_number()
        {
            Assert.Equal(7, Run(new FlowChartSample.ProcessInputData(), "7\n", out var output)["Result"]);
            Assert.Contains("InputData: ", output);
            // Text that is not a number makes Run return null instead of an outputs dictionary.
            Assert.Null(Run(new FlowChartSample.ProcessInputData(), "seven\n", out output));
        }

        [Fact]
        public void FlowDecisionDemo_takes_each_branch()
        {
            Run(new FlowChartSample.FlowDecisionDemo(), "8\n", out var even);
            Run(new FlowChartSample.FlowDecisionDemo(), "7\n", out var odd);
            Assert.Contains("8 is even", even);
            Assert.Contains("7 is odd", odd);
        }

        [Fact]
        public void FlowSwitchDemo_and_SwitchDemo_write_the_chosen_calculation()
        {
            // Input order is the two numbers, then the operation name, e.g. 8, 2, Divide gives 8 /
            // 2 = 4.
            Run(new FlowChartSample.FlowSwitchDemo(), "8\n2\nDivide\n", out var flowSwitch);
            Run(new FlowChartSample.SwitchDemo(), "8\n2\nSubtract\n", out var sequenceSwitch);
            Assert.Contains("8 / 2 = 4", flowSwitch);
            Assert.Contains("8 - 2 = 6", sequenceSwitch);
        }

        [Fact]
        public void Workflow1_of_002_runs_the_three_demos_in_turn()
        {
            // All three demos read from one input stream in order: 5 for the decision, then 8, 2,
            // Add for the flow switch, then 3, 4, Multiply for the switch.
            var output = ConsoleRun.With("5\n8\n2\nAdd\n3\n4\nMultiply\n", () => Assert.Equal(0, FlowChartSample.Program.Main(new string[0])));
            Assert.Contains("5 is odd", output);
            Assert.Contains("8 + 2 = 10", output);
            Assert.Contains("3 * 4 = 12", output);
        }
    }
}
