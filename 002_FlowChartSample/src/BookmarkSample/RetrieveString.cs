/*
 * Suspends the workflow at a bookmark named by the BookmarkName input and, once the host resumes
 * that bookmark, returns the resumed value as its string result.
 */
using System.Activities;

namespace BookmarkSample
{
    public sealed class RetrieveString : NativeActivity<string>
    {
        InArgument<string> bookmarkName;
        public InArgument<string> BookmarkName { get => bookmarkName; set => bookmarkName = value; }

        protected override void Execute(NativeActivityContext context)
        {
            context.CreateBookmark(BookmarkName.Get(context), new BookmarkCallback(OnResumeBookmark));
        }

        protected override bool CanInduceIdle => true;

        public void OnResumeBookmark(NativeActivityContext context, Bookmark bookmark, object obj)
        {
            // A resume value that is not a string yields null.
            Result.Set(context, obj as string);
        }
    }
}
