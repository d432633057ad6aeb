// Stand-in for Play services tasks (Android.Gms.Tasks): tasks that complete at once; success continuations run on the UI queue, as on the main thread.
namespace Android.Gms.Tasks
{
    public partial interface ISuccessContinuation
    {
        Task Then(Java.Lang.Object result);
    }

    public partial class Task : Java.Lang.Object
    {
        public static Task FromResult(Java.Lang.Object result) => new Task { Result = result, IsSuccessful = true, IsComplete = true };
        public Java.Lang.Object Result { get; private set; }
        public bool IsComplete { get; private set; }
        public bool IsSuccessful { get; private set; }

        /// <summary>Posts the continuation with this task's result; the returned task completes with the result of the task that the continuation gives back.</summary>
        public Task OnSuccessTask(ISuccessContinuation continuation)
        {
            var next = new Task();
            if (IsSuccessful) Android.App.Host.Post(() => { var t = continuation.Then(Result); next.Result = t?.Result; next.IsSuccessful = t == null || t.IsSuccessful; next.IsComplete = true; });
            return next;
        }
    }
}

// The app imports this namespace (Filters/FilterForquoteInstrument.cs) and names nothing in it.
namespace Android.Gms.Extensions { public static partial class TasksExtensions { } }
