/*
 * Workflow step that pauses at a bookmark named by its BookmarkName argument and finishes with the
 * string that the host passes when it resumes that bookmark.
 */
namespace MySeqWorkflow
{
    using System.Activities;

    public sealed class RetrieveString : NativeActivity<string>
    {
        private InArgument<string> bookmarkName;

        public InArgument<string> BookmarkName { get => bookmarkName; set => bookmarkName = value; }

        protected override void Execute(NativeActivityContext context)
        {
            context.CreateBookmark(this.BookmarkName.Get(context), new BookmarkCallback(this.ReturnValue));
        }

        public void ReturnValue(NativeActivityContext context, Bookmark bookmark, object obj)
        {
            // A resume value that is not a string throws InvalidCastException, and null gives a
            // null result.
            this.Result.Set(context, (string)obj);
        }

        protected override bool CanInduceIdle
        {
            get
            {
                // Must be true because the workflow runtime allows only activities that can go
                // idle to create bookmarks.
                return true;
            }
        }
    }
}
