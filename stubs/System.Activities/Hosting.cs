/*
 * Stand-in for the hosts of Workflow Foundation 4 (see Activity.cs). WorkflowInvoker runs a
 * workflow on the calling thread and refuses to wait at a bookmark. WorkflowApplication runs it on
 * a thread of its own, which raises Idle at each bookmark and waits there for ResumeBookmark.
 */
using System.Activities.Hosting;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace System.Activities
{
    public static class WorkflowInvoker
    {
        public static IDictionary<string, object> Invoke(Activity workflow, IDictionary<string, object> inputs)
        {
            return workflow.Invoke(inputs, name => throw new InvalidOperationException("WorkflowInvoker cannot wait at bookmark '" + name + "'."));
        }
    }

    public class InvokeCompletedEventArgs : EventArgs
    {
    }

    public sealed class WorkflowApplication
    {
        private readonly Activity workflow;
        private readonly IDictionary<string, object> inputs;
        private readonly Dictionary<string, object> resumed = new Dictionary<string, object>();

        public WorkflowApplication(Activity workflow, IDictionary<string, object> inputs)
        {
            this.workflow = workflow;
            this.inputs = inputs;
        }

        public Action<WorkflowApplicationIdleEventArgs> Idle { get; set; }

        public Action<WorkflowApplicationCompletedEventArgs> Completed { get; set; }

        public void Run()
        {
            new Thread(() =>
            {
                IDictionary<string, object> outputs = null;
                Exception error = null;
                try
                {
                    outputs = workflow.Invoke(inputs, WaitForResume);
                }
                catch (Exception e)
                {
                    error = e;
                }
                Completed?.Invoke(new WorkflowApplicationCompletedEventArgs { Outputs = outputs, TerminationException = error });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// In Workflow Foundation 4 this returns a BookmarkResumptionResult, which is NotFound when
        /// no such bookmark waits. Here nothing is returned, and the value is kept until a wait for
        /// that name takes it.
        /// </summary>
        public void ResumeBookmark(string bookmarkName, object value)
        {
            lock (resumed)
            {
                resumed[bookmarkName] = value;
                Monitor.PulseAll(resumed);
            }
        }

        private object WaitForResume(string bookmarkName)
        {
            Idle?.Invoke(new WorkflowApplicationIdleEventArgs { Bookmarks = new ReadOnlyCollection<BookmarkInfo>(new[] { new BookmarkInfo { BookmarkName = bookmarkName } }) });
            lock (resumed)
            {
                object value;
                while (!resumed.TryGetValue(bookmarkName, out value))
                {
                    Monitor.Wait(resumed);
                }
                resumed.Remove(bookmarkName);
                return value;
            }
        }
    }

    public sealed class WorkflowApplicationIdleEventArgs : EventArgs
    {
        public ReadOnlyCollection<BookmarkInfo> Bookmarks { get; internal set; }
    }

    public sealed class WorkflowApplicationCompletedEventArgs : EventArgs
    {
        public IDictionary<string, object> Outputs { get; internal set; }

        public Exception TerminationException { get; internal set; }
    }
}

namespace System.Activities.Hosting
{
    public sealed class BookmarkInfo
    {
        public string BookmarkName { get; internal set; }
    }
}
