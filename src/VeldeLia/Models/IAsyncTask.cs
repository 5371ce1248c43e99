// Stands in for the lost interface that AsyncTask implements: a cancellable asynchronous result.
using System;

namespace VeldeLia.Models
{
    public interface IAsyncTask : IAsyncResult
    {
        void Cancel();
        bool IsCancelled { get; }
    }
}
