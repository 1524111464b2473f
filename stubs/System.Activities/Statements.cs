/*
 * Stand-in for the built-in activities of Workflow Foundation 4 that this project's .g.xaml files
 * use (see Activity.cs). Flowchart nodes are written nested: each node names the next one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace System.Activities.Statements
{
    [ContentProperty("Activities")]
    public sealed class Sequence : Activity
    {
        public Collection<Activity> Activities { get; } = new Collection<Activity>();

        public Collection<Variable> Variables { get; } = new Collection<Variable>();

        internal override void Run(Scope scope)
        {
            var inner = scope.With(Variables);
            foreach (var activity in Activities)
            {
                activity.Run(inner);
            }
        }
    }

    public sealed class WriteLine : CodeActivity
    {
        public InArgument<string> Text { get; set; }

        protected override void Execute(CodeActivityContext context)
        {
            Console.WriteLine(Text.Get(context));
        }
    }

    public sealed class Assign : Activity
    {
        public OutArgument To { get; set; }

        public InArgument Value { get; set; }

        internal override void Run(Scope scope)
        {
            scope.Set(To.Target, Value.Evaluate(scope));
        }
    }

    /// <summary>Runs the case whose x:Key is the text of the expression's value, else Default.</summary>
    [ContentProperty("Cases")]
    public sealed class Switch : Activity
    {
        public InArgument Expression { get; set; }

        public Dictionary<string, Activity> Cases { get; set; } = new Dictionary<string, Activity>();

        public Activity Default { get; set; }

        internal override void Run(Scope scope)
        {
            Activity chosen;
            (Cases.TryGetValue(Expression.EvaluateKey(scope), out chosen) ? chosen : Default)?.Run(scope);
        }
    }

    public sealed class Flowchart : Activity
    {
        public FlowNode StartNode { get; set; }

        public Collection<Variable> Variables { get; } = new Collection<Variable>();

        internal override void Run(Scope scope)
        {
            var inner = scope.With(Variables);
            for (var node = StartNode; node != null; node = node.Execute(inner))
            {
            }
        }
    }

    public abstract class FlowNode
    {
        /// <summary>Runs the node and returns the one to run next, or null at the end.</summary>
        internal abstract FlowNode Execute(Scope scope);
    }

    [ContentProperty("Action")]
    public sealed class FlowStep : FlowNode
    {
        public Activity Action { get; set; }

        public FlowNode Next { get; set; }

        internal override FlowNode Execute(Scope scope)
        {
            Action?.Run(scope);
            return Next;
        }
    }

    public sealed class FlowDecision : FlowNode
    {
        public InArgument<bool> Condition { get; set; }

        public FlowNode True { get; set; }

        public FlowNode False { get; set; }

        internal override FlowNode Execute(Scope scope)
        {
            return (bool)Condition.Evaluate(scope) ? True : False;
        }
    }

    /// <summary>Goes on to the case whose x:Key is the text of the expression's value, else Default.</summary>
    [ContentProperty("Cases")]
    public sealed class FlowSwitch : FlowNode
    {
        public InArgument Expression { get; set; }

        public Dictionary<string, FlowNode> Cases { get; set; } = new Dictionary<string, FlowNode>();

        public FlowNode Default { get; set; }

        internal override FlowNode Execute(Scope scope)
        {
            FlowNode chosen;
            return Cases.TryGetValue(Expression.EvaluateKey(scope), out chosen) ? chosen : Default;
        }
    }
}
